/*
 * Response returning ralsarel_tbl_kofre_bilgi rows in KofreListe as an array marked for
 * DataContract serialization.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre
{
    [DataContract]
    public class KofreSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_kofre_bilgi[] KofreListe { get; set; }
    }
}
