/*
 * Plain payload, not a message subclass, that groups a list of ralsarel_tbl_qr_kod rows with a
 * kurumId, a receteNo and a satisFaturaId.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ECP
{
    public class ECPITSList
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrList { get; set; }
        [DataMember]
        public int kurumId { get; set; }
        [DataMember]
        public string receteNo { get; set; }
        [DataMember]
        public int satisFaturaId { get; set; }
    }
}
