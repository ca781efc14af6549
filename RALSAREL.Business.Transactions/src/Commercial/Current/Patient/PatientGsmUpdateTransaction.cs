/*
 * Updates one patient's gsm value through fun_hasta_gsm_update, using hastaId and tel from the
 * request. Of the transactions in this group, it alone reports failure detail. The exception
 * message goes into ErrorMessageText, and the exception is passed to
 * SystemHelpers.SaveExceptionLog. The executer is the request's open one when present; otherwise a
 * new one is built.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientGsmUpdateTransaction : BaseBusinessTransaction
    {
        ralsarel_tbl_cari_hasta logObject;

        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.FunctionCariValueSave;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Update;


        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PatientGsmUpdateRequest gsmUpdateRqMessage = RequestMessage as PatientGsmUpdateRequest;
            PatientGsmUpdateResponse gsmUpdateRsMessage = new PatientGsmUpdateResponse();
            // The request must be a PatientGsmUpdateRequest. Otherwise the cast gives null, and
            // this read throws before the try.
            ICommandExecuter commandExecuter = gsmUpdateRqMessage.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : gsmUpdateRqMessage.OpenCommandExecuter;
            try
            {

                ParameterBag SpParameter = new ParameterBag();
                SpParameter.AddNewParameter("_hasta_id", gsmUpdateRqMessage.hastaId);
                SpParameter.AddNewParameter("_gsm", gsmUpdateRqMessage.tel);

                // No result is read, so success reflects only that the call did not throw.
                commandExecuter.ExecuteSpReader("fun_hasta_gsm_update", SpParameter);

                gsmUpdateRsMessage.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // HasErrorMessage, IsTransactionSuccess and ErrorMessageText are set together, so
                // callers can show ex.Message straight from the response.
                gsmUpdateRsMessage.HasErrorMessage = true;
                gsmUpdateRsMessage.IsTransactionSuccess = false;
                gsmUpdateRsMessage.ErrorMessageText = ex.Message;
                // Called after the response fields are set, with the message string passed as it
                // stands.
                SystemHelpers.SaveExceptionLog(ex, "Hasta güncelleme hatası");
            }

            return gsmUpdateRsMessage;
        }
    }
}
