/*
 * Response that returns UygunOlmayanQrList, a list of the same ralsarel_tbl_qr_kod type that the
 * request sends.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisQrKodControlResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> UygunOlmayanQrList { get; set; }

    }
}
