/*
 * Steps valued in tens from None (0) to ProductSearch (40), so numeric comparison matches the
 * declared order.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum DepoPortalStep
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Login = 10,
        [EnumMember]
        Main = 20,
        [EnumMember]
        ShoppingPage = 30,
        [EnumMember]
        ProductSearch= 40,
    }
}
