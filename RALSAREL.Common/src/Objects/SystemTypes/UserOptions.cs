/*
 * Declares an empty class with default internal access, holding no data and visible only inside
 * this assembly.
 */
namespace RALSAREL.Common.Objects.SystemTypes
{
    class UserOptions
    {
    }
}
