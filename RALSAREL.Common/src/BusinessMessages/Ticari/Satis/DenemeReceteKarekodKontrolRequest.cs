/*
 * Data contract that pairs a receteNo string with a list of ralsarel_tbl_qr_kod records; only the
 * two DataMember properties are serialized, under their property names.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class DenemeReceteKarekodKontrolRequest : BaseBusinessRequest
    {
        [DataMember]
        public string receteNo { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> qKodList { get; set; }
    }
}
