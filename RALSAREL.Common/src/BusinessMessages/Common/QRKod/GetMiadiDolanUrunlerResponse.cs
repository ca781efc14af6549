/*
 * Data contract response returning a list of ralsarel_tbl_qr_kod rows, serialized because the
 * property is a DataMember.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class GetMiadiDolanUrunlerResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrKodList { get; set; }
    }
}
