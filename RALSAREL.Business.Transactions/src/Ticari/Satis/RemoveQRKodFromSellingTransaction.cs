/*
 * Deletes sold QR codes by passing the request's id list to the stored procedure
 * fun_satilan_qr_code_delete. Success means only that the call raised no exception; the
 * procedure's result is not inspected. The overridden properties classify the transaction as a
 * sales deletion.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class RemoveQRKodFromSellingTransaction : BaseBusinessTransaction
    {
        #region constants
        /// <summary>
        /// Unlike the other parameter names here, this name has no leading underscore, and the
        /// procedure binds it as written.
        /// </summary>
        private const string CS_PRMT_ID_LIST = "qr_kod_id_list";
        #endregion

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.LISTELEME_OZELLIGI;
            }
        }


        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.SATIS_SILME;
            }
        }

        /// <summary>
        /// A request of another type casts to null, so reading QRKodIdList in the try block throws
        /// and yields a failed response.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var deleteQrCodeRequest = RequestMessage as RemoveQRKodFromSellingRequest;
            var deleteQrCodeResponse = new RemoveQRKodFromSellingResponse();
            var commandExecutor = Build.GetCommandExecuter(true);
            try
            {
                var parameters = new ParameterBag();
                // The whole id list goes as one parameter, so all codes are removed in a single
                // procedure call.
                parameters.AddNewParameter(CS_PRMT_ID_LIST, deleteQrCodeRequest.QRKodIdList);
                // The returned result is discarded; a procedure that deletes nothing still counts
                // as success.
                commandExecutor.ExecuteSpReader("fun_satilan_qr_code_delete", parameters);
                deleteQrCodeResponse.IsTransactionSuccess = true;
            }
            catch (System.Exception)
            {
                // The exception is swallowed without logging, so callers see only the false flag.
                deleteQrCodeResponse.IsTransactionSuccess = false;
            }
            return deleteQrCodeResponse;
        }
    }
}
