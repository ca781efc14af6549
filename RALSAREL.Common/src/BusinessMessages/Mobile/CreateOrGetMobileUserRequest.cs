/*
 * Request with UserName, UserPassword and RxSerial strings; no data contract attributes are
 * applied.
 */
namespace RALSAREL.Common.BusinessMessages.Mobile
{
    public class CreateOrGetMobileUserRequest : BaseBusinessRequest
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string RxSerial { get; set; }
    }
}
