/*
 * Returns SatisRecete, a ralsarel_tbl_satis_recete record, together with a separate bool
 * ReceteMevcut that is false when not set.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class ReceteSelectWithIslemNoObjectsResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_satis_recete SatisRecete { get; set; }

        [DataMember]
        public bool ReceteMevcut { get; set; }
    }
}
