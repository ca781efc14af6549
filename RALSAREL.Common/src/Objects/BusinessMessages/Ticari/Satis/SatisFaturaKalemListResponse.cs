/*
 * Response returning ralsarel_tbl_satis_fatura_kalem rows in KalemList, a List that stays null
 * unless the sender sets it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaKalemListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_satis_fatura_kalem> KalemList { get; set; }
    }
}
