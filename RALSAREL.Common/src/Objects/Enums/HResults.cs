/*
 * Backed by uint because both clipboard codes exceed int.MaxValue.
 */
namespace RALSAREL.Common.Objects.Enums
{
    public enum HResults : uint
    {
        CLIPBRD_E_CANT_OPEN = 0x800401D0,
        CLIPBRD_E_BAD_DATA = 0x800401D3
    }
}
