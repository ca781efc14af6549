/*
 * Carries a product id with two object-typed payloads; DataContractSerializer needs their runtime
 * types registered as known types.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.RXMini
{
    [DataContract]
    public class RxResponseObject
    {
        [DataMember]
        public int urun_id { get; set; }

        [DataMember]
        public object tum_veriler { get; set; }

        [DataMember]
        public object resim_bilgi { get; set; }
    }
}
