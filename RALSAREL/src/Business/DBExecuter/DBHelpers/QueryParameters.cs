/*
 * A plain name–value pair describing one query parameter, with no logic.
 */
namespace RALSAREL.Business.DBExecuter.DBHelpers
{
    public class QueryParameters
    {
        public string ParameterName { get; set; }
        public object ParameterValue { get; set; }

    }
}
