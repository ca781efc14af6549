/*
 * Deleted is 0, so a default-initialized value reads Deleted.
 */
namespace RALSAREL.Common.Objects.SystemTypes
{
    public enum DataUpdateOperationType
    {
        Deleted=0,
        Inserted=1,
        Updated=2
    }
}
