/*
 * Deletes manually entered QR code records by passing the request's id list to one database
 * function. It declares the general expiry update function and the add operation type as its
 * function and operation types. The result bag is never read, so success only means the call did
 * not throw.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class ManuelMiadDeleteTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.GENEL_MIAD_GUNCELLEME;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.EKLEME;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ManuelMiadDeleteRequest TransactionRequestMock = RequestMessage as ManuelMiadDeleteRequest;
            ManuelMiadDeleteResponse ResponseMessage = new ManuelMiadDeleteResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag CommandParams = new ParameterBag();
                // A request of another type makes this null and throws inside the try, which gives
                // a failed response.
                CommandParams.AddNewParameter("_qr_id_list", TransactionRequestMock.KarekodIdList, false);

                ResultBag CommandResultBag = commandExecuter.ExecuteSpReader("fun_urun_manuel_qr_delete", CommandParams);

                // Success says nothing about how many records were deleted. An id list that
                // matches nothing still reports true.
                ResponseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                ResponseMessage.IsTransactionSuccess = false;
            }

            return ResponseMessage;
        }
    }
}
