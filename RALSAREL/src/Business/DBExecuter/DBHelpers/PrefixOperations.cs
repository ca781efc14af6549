/*
 * One queued condition for WhereBuilder: joining operator, column name, comparison, value, and the
 * notation kind that rendering checks.
 */
using System.Data.Common;

namespace RALSAREL.Business.DBExecuter.DBHelpers
{
    public class PrefixOperations
    {
        public LogicalOperator LogicalOperant { get; set; }
        public string ObjectName { get; set; }

        public WhereOperator WhereOperant { get; set; }
        public object ObjectValue { get; set; }

        public NotationOperants OperantType { get; set; }
    }
}
