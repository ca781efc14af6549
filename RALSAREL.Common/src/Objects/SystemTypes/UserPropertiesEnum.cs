/*
 * One member, MedulaIlacBakPinStatus, at 0, which is also the default.
 */
namespace RALSAREL.Common.Objects.SystemTypes
{
    public enum UserPropertiesEnum
    {
        MedulaIlacBakPinStatus = 0,
    }
}
