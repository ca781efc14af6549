/*
 * Data contract that pairs a drug name with its barcode; both properties are serialized.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Product
{
    //
    // HYS-2976
    //

    [DataContract]
    public class IlacBilgiObject
    {
        [DataMember] public string IlacAdi { get; set; }
        [DataMember] public string Barkod { get; set; }
    }
}
