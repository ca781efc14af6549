// The client of the mobile application's user service (HTTP/JSON), which creates or returns the
// pharmacy's mobile user and renews its application key. The service address is the
// "MobileUserServiceLinki" appSetting.
namespace RALSAREL.Entegration.MobileServiceEntegration
{
}

namespace RALSAREL.Entegration.MobileServiceEntegration.Objects
{
    using RALSAREL.Common.BusinessMessages.Mobile;

    public class UserServiceRequest
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string RxSerial { get; set; }
    }

    public class UserServiceResponse
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string RxSerial { get; set; }
        public string AppKey { get; set; }
        public CreateStatus Status { get; set; }
        public string ErrorMessage { get; set; }
    }
}

namespace RALSAREL.Entegration.MobileServiceEntegration.EntegrationClass
{
    using Newtonsoft.Json;
    using RALSAREL.Common.BusinessMessages.Mobile;
    using RALSAREL.Entegration.MobileServiceEntegration.Objects;
    using System;
    using System.Configuration;
    using System.Net;
    using System.Text;

    public static class UserServiceEntegration
    {
        public static UserServiceResponse CreateOrGetAppUser(UserServiceRequest request)
        {
            return Post("CreateOrGetAppUser", request);
        }

        public static UserServiceResponse RefreshAppKey(UserServiceRequest request)
        {
            return Post("RefreshAppKey", request);
        }

        /// <summary>
        /// A call that does not reach the service comes back as ServiceCallError with the
        /// exception's message; an empty answer as ServiceError.
        /// </summary>
        private static UserServiceResponse Post(string operation, UserServiceRequest request)
        {
            try
            {
                var address = new Uri(new Uri(ConfigurationManager.AppSettings["MobileUserServiceLinki"]), operation);
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    var answer = JsonConvert.DeserializeObject<UserServiceResponse>(client.UploadString(address, "POST", JsonConvert.SerializeObject(request)));
                    return answer ?? new UserServiceResponse { Status = CreateStatus.ServiceError, ErrorMessage = "Servisten cevap alınamadı." };
                }
            }
            catch (WebException ex)
            {
                return new UserServiceResponse { Status = CreateStatus.ServiceCallError, ErrorMessage = ex.Message };
            }
        }
    }
}
