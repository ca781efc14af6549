/*
 * Response returning UygunOlmayanQrList, a list of ralsarel_tbl_qr_kod records, the same record
 * type as EmanetQRKodControlRequest sends.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetQRKodControlResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> UygunOlmayanQrList { get; set; }
    }
}
