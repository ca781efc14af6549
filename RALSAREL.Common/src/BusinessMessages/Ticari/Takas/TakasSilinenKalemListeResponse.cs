/*
 * Response returning rows of ralsarel_tbl_takas_fatura_kalem_silinen in TakasSilinenFaturaKalem;
 * the property is null unless assigned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasSilinenKalemListeResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_takas_fatura_kalem_silinen> TakasSilinenFaturaKalem { get; set; }
    }
}
