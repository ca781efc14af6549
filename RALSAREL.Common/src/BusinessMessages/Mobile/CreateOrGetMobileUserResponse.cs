/*
 * Response that pairs a CreateStatus value with a WebServiceMobileUser and an error message
 * string.
 */
namespace RALSAREL.Common.BusinessMessages.Mobile
{
    public class CreateOrGetMobileUserResponse : BaseBusinessResponse
    {
        public CreateStatus Status { get; set; }
        public WebServiceMobileUser UserInfo { get; set; }
        public string ErrorMessage { get; set; }
    }
}
