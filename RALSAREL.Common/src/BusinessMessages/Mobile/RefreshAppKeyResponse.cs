/*
 * Same shape as CreateOrGetMobileUserResponse: a CreateStatus, a WebServiceMobileUser and an error
 * message.
 */
namespace RALSAREL.Common.BusinessMessages.Mobile
{
    public class RefreshAppKeyResponse : BaseBusinessResponse
    {
        public CreateStatus Status { get; set; }
        public WebServiceMobileUser UserInfo { get; set; }
        public string ErrorMessage { get; set; }
    }
}
