/*
 * Data contract request with five string fields, hastane_adi, tel1, hastane_no, vergi_dairesi and
 * il, each null when unset; hastane_no is held as a string, so leading zeros survive.
 */
using RALSAREL.Common.BusinessMessages.Common;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class HastaneSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public string hastane_adi { get; set; }

        [DataMember]
        public string tel1 { get; set; }

        [DataMember]
        public string hastane_no { get; set; }

        [DataMember]
        public string vergi_dairesi { get; set; }

        [DataMember]
        public string il { get; set; }
    }
}
