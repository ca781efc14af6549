/*
 * One member, Edak, fixed at 22, so zero has no name.
 */
namespace RALSAREL.Common.Objects.Enums
{
    public enum DepoPortalEnum
    {
        Edak = 22
    }
}
