/*
 * Deletes one ralsarel_tbl_kredi_kartlari row by sending its id to fun_kredi_kartlari_delete, and
 * returns an ObjectDeleteResponse whose IsTransactionSuccess reflects whether the call threw. The
 * transaction is classified under Carikasa_Eft as an Update operation. Exceptions raised inside
 * the try, including a wrongly typed DeleteItem, become a failed response.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Current.BankCC
{
    //Kredi Kartı Delete
    public class BankCCDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Argument name for fun_kredi_kartlari_delete. It must match the function's parameter
        /// name.
        /// </summary>
        const string CS_DELETE_PARAMETER = "_id";
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Carikasa_Eft;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse responseMessage = new ObjectDeleteResponse();
            // This runs outside the try, so a null request, or one that is not an
            // ObjectDeleteRequest, throws to the caller. A DeleteItem of another type becomes null
            // and fails on deleteItem.id inside the try.
            var deleteItem = request.DeleteItem as ralsarel_tbl_kredi_kartlari;
            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {
                var SpParameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                SpParameters.AddNewParameter(BankCCDeleteTransaction.CS_DELETE_PARAMETER, deleteItem.id);
                executer.ExecuteSpReader("fun_kredi_kartlari_delete", SpParameters);

                // True means only that the function returned without throwing. Its result is not
                // read.
                responseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
