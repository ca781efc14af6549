/*
 * Response returning two lists: rows from ralsarel_view_takas_fatura_kalem and rows from
 * ralsarel_view_takas_fatura_kalem_tekil.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasListeResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_takas_fatura_kalem> TakasFaturaKalemList { get; set; }
        public List<ralsarel_view_takas_fatura_kalem_tekil> TakasUrunTekilList { get; set; }
    }
}
