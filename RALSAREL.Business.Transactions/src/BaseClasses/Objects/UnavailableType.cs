/*
 * Declares UnavailableType's two values, Na and AuthenticationError, so Na is 0.
 */
namespace RALSAREL.Business.Transactions.BaseClasses.Objects
{
    public enum UnavailableType
    {
        Na,
        AuthenticationError
    }
}
