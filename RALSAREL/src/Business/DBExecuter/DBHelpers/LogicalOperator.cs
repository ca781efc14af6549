/*
 * Enumerates the logical operator values And, Or and Dummy.
 */
namespace RALSAREL.Business.DBExecuter.DBHelpers
{
    public enum LogicalOperator
    {
        And,
        Or,
        Dummy
    }

}
