/*
 * Portrait is 1, so a zero-initialized value names neither orientation.
 */
namespace RALSAREL.Common.Objects.Enums
{
    public enum ReportOrientation
    {
        Portrait=1,
        Landscape=2
    }
}
