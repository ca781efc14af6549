/*
 * Memberless data-contract request; only BaseBusinessRequest members are sent with it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]
    public class ITSUserInfoRequest : BaseBusinessRequest
    {
    }
}
