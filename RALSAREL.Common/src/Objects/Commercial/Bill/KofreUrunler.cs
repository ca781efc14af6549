/*
 * Groups a kofreId with whole ralsarel_view_mustahzar_static_data rows. KofreUrun, by contrast,
 * holds a single urunId.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class KofreUrunler
    {
        [DataMember]
        public int kofreId { get; set; }
        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> kofreUrunList { get; set; }
    }
}
