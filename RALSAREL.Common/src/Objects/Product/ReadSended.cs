/*
 * Numbered 1 and 2, so zero matches neither member.
 */
namespace RALSAREL.Common.Objects.Product
{
    public enum ReadSended
    {
        Read=1,
        Sended=2
    }
}
