/*
 * Single data-contract member UrunKarti at 0, which is also the default.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum StaticDataObjectType
    {
        [EnumMember]
        UrunKarti = 0
    }
}
