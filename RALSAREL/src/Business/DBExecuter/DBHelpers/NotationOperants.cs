/*
 * Enumerates two notation kinds, Standart and SubQuery, and nothing else.
 */
namespace RALSAREL.Business.DBExecuter.DBHelpers
{
    public enum NotationOperants
    {
        Standart,
        SubQuery
    }

}
