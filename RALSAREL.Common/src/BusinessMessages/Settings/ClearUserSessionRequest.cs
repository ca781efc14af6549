/*
 * Request carrying username and password strings with no DataContract or DataMember attributes.
 */
namespace RALSAREL.Common.BusinessMessages.Settings
{
    public class ClearUserSessionRequest : BaseBusinessRequest
    {
        public string username { get; set; }
        public string password { get; set; }
    }
}
