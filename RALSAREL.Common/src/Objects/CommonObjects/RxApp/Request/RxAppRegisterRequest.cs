/*
 * REST request for registering with the RxApp service. It carries an information string, a user
 * count, a renewal flag, the operating system and a token.
 */
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Common.Objects.CommonObjects.RxApp.Request
{
    public class RxAppRegisterRequest : RestBaseRequest
    {
        public string information { get; set; }
        public int numberOfUsers { get; set; }
        public bool renewal { get; set; }
        public string operatingSystem { get; set; }
        public string token { get; set; }
    }
}
