/*
 * Result codes where zero means created, one means already exists, and negative values mark
 * failures.
 */
namespace RALSAREL.Common.BusinessMessages.Mobile
{
    public enum CreateStatus
    {
        AlreadyExists = 1,
        UserCreated = 0,
        CredentialError = -1,
        ServiceError = -2,
        RequestProblem = -3,
        ServiceCallError = -4
    }
}
