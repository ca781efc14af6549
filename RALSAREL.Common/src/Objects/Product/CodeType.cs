/*
 * Data-contract code kinds: NA (0) is the default, and the rest run 1 to 3.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    [DataContract]
    public enum CodeType
    {
        [EnumMember]
        NA = 0,
        [EnumMember]
        Barcode = 1,
        [EnumMember]
        QRCode = 2,
        [EnumMember]
        Kofre = 3
    }
}
