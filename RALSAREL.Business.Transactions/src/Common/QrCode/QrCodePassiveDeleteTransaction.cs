/*
 * Sends one QR code id value to a database function and reports success whenever that call does
 * not throw.
 */
using RALSAREL.Data;
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodePassiveDeleteTransaction : BaseBusinessTransaction
    {
        #region Const
        
        /// <summary>
        /// Parameter name that the database function receives the id value under.
        /// </summary>
        private const string CS_id_list = "_qr_code_id";
        #endregion



        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as QrCodePassiveDeleteRequest;
            var response = new QrCodePassiveDeleteResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(CS_id_list, request.qr_code_id, false);
                // The function's result is not read, so success depends only on the call finishing
                // without an exception.
                commandExecuter.ExecuteSpReader("fun_qr_code_passive_delete", parameterBag);

                response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The null-conditional call skips logging when no Logger is set, but the false
                // flag is still returned.
                Logger?.Error("[QrCodePassiveDeleteTransaction] işleminde hata oluştu.", ex);
            }
            
            return response;
        }

    }
}
