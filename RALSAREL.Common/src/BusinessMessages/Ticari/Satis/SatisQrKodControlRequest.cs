/*
 * Request that sends a list of ralsarel_tbl_qr_kod records together with integer SatisId and
 * CariId values.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisQrKodControlRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> SatisQrKodList { get; set; }

        /// <summary>
        /// Both ids default to 0 when they are not set.
        /// </summary>
        [DataMember]
        public int SatisId { get; set; }
        [DataMember]
        public int CariId { get; set; }
    }
}
