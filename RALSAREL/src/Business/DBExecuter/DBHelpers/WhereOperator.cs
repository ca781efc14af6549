/*
 * Enumerates six comparison operators, Equal through NotEqual, as plain values.
 */
namespace RALSAREL.Business.DBExecuter.DBHelpers
{
    public enum WhereOperator
    {
        Equal,
        GreaterThan,
        GrearerEqualThan,
        LesserThan,
        LesserEqualThan,
        NotEqual
    }

}
