/*
 * Two values. Modify, value 0, is the default.
 */
namespace RALSAREL.Common.Objects
{
    public enum NotifierType
    {
        Modify = 0,
        Delete = 1,
    }
}
