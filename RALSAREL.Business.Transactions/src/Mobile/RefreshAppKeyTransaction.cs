/*
 * Passes the user name, password and RxSerial to UserServiceEntegration.RefreshAppKey and copies
 * the returned app key and user fields into a WebServiceMobileUser on the response. It mirrors the
 * create-or-get transaction field for field. It differs only in the service method it calls and in
 * its logging, which writes an entry on entry and tags exceptions with MobileSettings.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mobile;
using RALSAREL.Common.Helpers;
using RALSAREL.Entegration.MobileServiceEntegration.Objects;
using RALSAREL.Entegration.MobileServiceEntegration.EntegrationClass;

namespace RALSAREL.Business.Transactions.Mobile
{
    public class RefreshAppKeyTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // This runs on every call, before the request is even cast, so each attempt leaves a
            // log entry under this name.
            SystemHelpers.SaveLogs("MobileOppTransaction", "");
            RefreshAppKeyResponse response = new RefreshAppKeyResponse();
            try
            {
                RefreshAppKeyRequest request = RequestMessage as RefreshAppKeyRequest;
                UserServiceResponse userInfo = UserServiceEntegration.RefreshAppKey(
                    new UserServiceRequest()
                    {
                        UserName = request.UserName,
                        UserPassword = request.UserPassword,
                        RxSerial = request.RxSerial
                    });
                // The flag is true once the call returns, even if the service reports an error
                // through ErrorMessage or Status.
                response.IsTransactionSuccess = true;
                response.UserInfo = new WebServiceMobileUser();
                response.UserInfo.AppKey = userInfo.AppKey;
                response.UserInfo.UserMail = userInfo.UserName;
                response.UserInfo.UserPassword = userInfo.UserPassword;
                response.UserInfo.RxSerial = userInfo.RxSerial;
                response.ErrorMessage = userInfo.ErrorMessage;
                response.Status = userInfo.Status;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex, "MobileSettings");
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
