/*
 * Confirms deletion of a sales invoice on the collection side by sending the invoice id and the
 * requesting user's id to a stored function. No result is read, so the response flag only tells
 * whether the call completed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class TahsilatSatisSilmeOnayTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SATIS; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.DELETE; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteResponse result = new ObjectDeleteResponse();

            try
            {
                ObjectDeleteRequest requestMessage = RequestMessage as ObjectDeleteRequest;

                ParameterBag prr = new ParameterBag();
                prr.AddNewParameter("_satis_fatura_id", requestMessage.id);
                // The user id comes from RequestUser on the request itself. It must be set,
                // otherwise the property read throws and the catch reports failure.
                prr.AddNewParameter("_user_id", requestMessage.RequestUser.UserId);

                Data.DependencyController.Build.GetCommandExecuter().ExecuteSpNonReader("fun_kasa_tahsilat_insert_satis_onay", prr);
                result.IsTransactionSuccess = true;
            }
            catch
            {
                result.IsTransactionSuccess = false;
            }
            return result;
        }
    }
}
