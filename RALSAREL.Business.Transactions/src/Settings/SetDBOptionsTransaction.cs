/*
 * Points the shared data layer at another database and tests it: SetConnectionString on
 * DependencyController.Build receives host, port, user name and database name from the request,
 * then a one-row read of ralsarel_tbl_mustahzar_temel checks the connection. The outcome goes into
 * IsTransactionSuccess and a ResultMessage that repeats the four connection values.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Settings
{
    public class SetDBOptionsTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SetDBOptionsRequest Request = RequestMessage as SetDBOptionsRequest;
            SetDBOptionsResponse Response = new SetDBOptionsResponse();
            // Called before the try block, so an exception here leaves the method; the new
            // settings stay in place even when the test below fails.
            Data.DependencyController.Build.SetConnectionString(Request.DBHost, Request.DBPort, Request.UserName, Request.DBName);
            try
            {
                var values = Data.DependencyController.Build.GetCommandExecuter().ExecuteReaderCommand("SELECT * FROM ralsarel_tbl_mustahzar_temel LIMIT 1");
                // Rows mean success; a query that ran but returned nothing is reported as failure
                // with its own message.
                if (values.HasValue)
                {
                    Response.IsTransactionSuccess = true;
                    Response.ResultMessage = "Veritabanı bağlantısı başarıyla kuruldu. Con: " + Request.DBHost + " " + Request.DBPort + " " + Request.UserName + " " + Request.DBName;
                }
                else
                {
                    Response.IsTransactionSuccess = false;
                    Response.ResultMessage = "Veritabanı bağlantısı kuruldu, ürün bilgisi çekilemedi. Con: " + Request.DBHost + " " + Request.DBPort + " " + Request.UserName + " " + Request.DBName;
                }
            }
            catch (Exception ex)
            {

                Response.IsTransactionSuccess = false;
                // The exception text is appended after the connection values so the message shows
                // both what was tried and why it failed.
                Response.ResultMessage = "Veritabanı bağlantısı kurulurken sorun oluştu. Con: " + Request.DBHost + " " + Request.DBPort + " " + Request.UserName + " " + Request.DBName + " Hata mesajı: " + ex.Message;
            }
            return Response;
        }
    }
}
