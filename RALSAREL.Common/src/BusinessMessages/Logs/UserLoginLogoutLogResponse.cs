/*
 * Empty serializable response adding no members to its base type.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Logs
{
    [DataContract]
    public class UserLoginLogoutLogResponse : BaseBusinessResponse
    {

    }
}
