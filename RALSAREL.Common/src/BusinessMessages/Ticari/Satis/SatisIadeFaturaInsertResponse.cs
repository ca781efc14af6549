/*
 * Returns the IadeFaturaId int and IadeQrKodList, a list of ralsarel_tbl_qr_kod records, in answer
 * to SatisIadeFaturaInsertRequest.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIadeFaturaInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> IadeQrKodList { get; set; }
        [DataMember]
        public int IadeFaturaId { get; set; }
    }
}
