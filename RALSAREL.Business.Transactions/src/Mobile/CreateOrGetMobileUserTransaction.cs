/*
 * Passes the user name, password and RxSerial to UserServiceEntegration.CreateOrGetAppUser, then
 * copies the returned app key and user fields into a new WebServiceMobileUser on the response. The
 * service's own ErrorMessage and Status are copied across as well.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mobile;
using RALSAREL.Common.Helpers;
using RALSAREL.Entegration.MobileServiceEntegration.Objects;
using RALSAREL.Entegration.MobileServiceEntegration.EntegrationClass;

namespace RALSAREL.Business.Transactions.Mobile
{
    public class CreateOrGetMobileUserTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            CreateOrGetMobileUserResponse response = new CreateOrGetMobileUserResponse();
            try
            {
                CreateOrGetMobileUserRequest request = RequestMessage as CreateOrGetMobileUserRequest;
                UserServiceResponse userInfo = UserServiceEntegration.CreateOrGetAppUser(
                    new UserServiceRequest()
                    {
                        UserName = request.UserName,
                        UserPassword = request.UserPassword,
                        RxSerial = request.RxSerial
                    });
                // This is set as soon as the service call returns. A refusal from the service
                // arrives only through the ErrorMessage and Status copied below, so callers must
                // check those too.
                response.IsTransactionSuccess = true;
                response.UserInfo = new WebServiceMobileUser();
                response.UserInfo.AppKey = userInfo.AppKey;
                // The service's UserName is stored in UserMail.
                response.UserInfo.UserMail = userInfo.UserName;
                response.UserInfo.UserPassword = userInfo.UserPassword;
                response.UserInfo.RxSerial = userInfo.RxSerial;
                response.ErrorMessage = userInfo.ErrorMessage;
                response.Status = userInfo.Status;
            }
            catch (Exception ex)
            {
                // Exceptions, including one from a null or mistyped request, are logged with an
                // empty tag and reported as failure.
                SystemHelpers.SaveExceptionLog(ex, "");
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
