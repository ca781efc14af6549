/*
 * Two events numbered 0 and 1, serialized by name through the data contract.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum DepoPortalEventOrder
    {
        [EnumMember]
        SearchProduct = 0,
        [EnumMember]
        SelectProdcut = 1,
    }
}
