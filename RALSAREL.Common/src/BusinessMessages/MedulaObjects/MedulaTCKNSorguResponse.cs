/*
 * A data contract response returning two Veresiye strings, ralsarel_tbl_cari_notlar rows in
 * HastaNotu, and two MdlEmanetObject lists split into Bireysel and Grup. Each list stays null
 * unless the sender assigns it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaTCKNSorguResponse : BaseBusinessResponse
    {
        [DataMember]
        public string VeresiyeBireysel { get; set; }

        [DataMember]
        public string VeresiyeGrup { get; set; }

        [DataMember]
        public List<ralsarel_tbl_cari_notlar> HastaNotu { get; set; }

        [DataMember]
        public List<MdlEmanetObject> EmanetBireysel { get; set; }

        [DataMember]
        public List<MdlEmanetObject> EmanetGrup { get; set; }
    }
}
