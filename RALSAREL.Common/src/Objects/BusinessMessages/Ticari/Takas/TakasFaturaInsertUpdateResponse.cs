/*
 * Response from saving a Takas invoice: the resulting int TakasFaturaId and two separate lists of
 * ralsarel_tbl_qr_kod rows, QrKodList and QrKodListIptal.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    [DataContract]
    public class TakasFaturaInsertUpdateResponse : BaseBusinessResponse
    {
        [DataMember]
        public int TakasFaturaId { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrKodList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrKodListIptal { get; set; }
    }
}
