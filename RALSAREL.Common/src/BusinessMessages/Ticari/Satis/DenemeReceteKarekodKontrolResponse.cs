/*
 * Response contract returning a bool flag, a list of int ids and a list of ralsarel_tbl_qr_kod
 * records; each is a DataMember, so renaming a property changes its serialized name.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class DenemeReceteKarekodKontrolResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool hasInvalidQrCode { get; set; }
        [DataMember]
        public List<int> qrCodeIdList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> qrCodeList { get; set; }
    }
}
