/*
 * An assembly-internal pair of an object name and its value, both stored as strings.
 */
namespace RALSAREL.Data.ObjectExecuter.Bags
{
    class QueryBag
    {
        public string ObjectName { get; set; }
        public string ObjectValue { get; set; }
    }
}
