/*
 * Data contract pairing a GlobalTicaretNumarasi code with a ralsarel_view_mustahzar_static_data
 * row, a product id and a product name, all four serialized.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Sayim
{
    [DataContract]
    public class SayimBarkodBilgi
    {
        [DataMember]
        public string GlobalTicaretNumarasi { get; set; }

        [DataMember]
        public ralsarel_view_mustahzar_static_data Mustahzar { get; set; }

        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public string UrunAdi { get; set; }
    }

}
