/*
 * Creates an iade record for one current-account movement by calling fun_cari_hareket_iade_olustur
 * with the movement id and the requesting user's id. For authorization the transaction declares
 * itself an update under Pos_Islemleri. It reports the outcome through IsSuccess and
 * IsTransactionSuccess, and database errors are written to the exception log.
 */
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariHareketIadeInsertTransaction : BaseBusinessTransaction
    {
        int TargetId;
        ralsarel_view_cari_hareket_log preLogHareket;
        /// <summary>
        /// This authorization metadata, together with OperationType below, classifies the call as
        /// an update on Pos_Islemleri.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Pos_Islemleri;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }

        /// <summary>
        /// İlgili cari hareket için iade kaydı oluşturur.
        /// </summary>
        /// <param name="RequestMessage">iadeedilecek cari hareket id siini barındırır</param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = (RequestMessage as CariHareketIadeRequest);
            var response = new CariHareketIadeResponse();
            // The executer already carried by the request is reused when present, so the call runs
            // on the caller's executer. Otherwise a new one is built. RequestMessage is
            // dereferenced here, outside the try, so it must not be null.
            var cmdExecuter = RequestMessage.OpenCommandExecuter ?? RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var cBag = new ParameterBag();
                cBag.AddNewParameter("_cari_hareket_id", request.CariHareketId);
                // The user id comes from RequestUser. A request without a user fails inside the
                // try and is logged below.
                cBag.AddNewParameter("_user_id", request.RequestUser.UserId);
                cmdExecuter.ExecuteSpNonReader("fun_cari_hareket_iade_olustur", cBag);                
                response.IsSuccess = true;
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                // The exception is logged and IsSuccess is set false, which is the flag this
                // method lowers on failure.
                SystemHelpers.SaveExceptionLog(ex);                
                response.IsSuccess = false;
            }

            return response;
        }
    }
}
