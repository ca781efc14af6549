/*
 * StartsWith is 0 and the default; Contains is 1.
 */
namespace RALSAREL.Common.Objects.Product
{
    public enum ProductSearchType
    {
        StartsWith=0,
        Contains=1
    }
}
