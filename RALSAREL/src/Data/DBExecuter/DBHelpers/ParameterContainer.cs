/*
 * One query parameter as ParameterBag records it: name, value or DBNull, null flag, and special
 * type.
 */
namespace RALSAREL.Data.DBExecuter.DBHelpers
{
    public class ParameterContainer
    {
        public string ParameterName { get; set; }
        public object ParameterValue { get; set; }

        public bool IsNull { get; set; }

        public SpecialTypes DataType { get; set; }
    }
}
