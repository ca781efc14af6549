/*
 * Empty response adding no members to its base response type.
 */
namespace RALSAREL.Common.BusinessMessages.Logs
{
    public class TransactionTimesUpdateResponse : BaseBusinessResponse
    {
    }
}
