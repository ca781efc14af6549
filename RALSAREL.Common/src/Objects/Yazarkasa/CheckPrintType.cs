/*
 * The only member is Default at 0, the zero-initialized value.
 */
namespace RALSAREL.Common.Objects.Yazarkasa
{
    public enum CheckPrintType
    {
        Default=0
    }
}
