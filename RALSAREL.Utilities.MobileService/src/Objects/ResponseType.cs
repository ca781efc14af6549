/*
 * Tells whether a hub answer holds data, holds none, or failed.
 */
namespace RALSAREL.Utilities.MobileService.Objects
{
    public enum ResponseType
    {
        Succed,
        NullData,
        ServiceError
    }
}
