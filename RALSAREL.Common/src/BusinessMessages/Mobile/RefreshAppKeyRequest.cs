/*
 * Holds the same three strings as CreateOrGetMobileUserRequest: UserName, UserPassword and
 * RxSerial.
 */
namespace RALSAREL.Common.BusinessMessages.Mobile
{
    public class RefreshAppKeyRequest : BaseBusinessRequest
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string RxSerial { get; set; }
    }
}
