/*
 * Lists the ralsarel_tbl_hesaplar rows linked to one current id. It calls
 * fun_hesaplar_selectbycurrentid with _cari_id and maps the whole first result table into an array
 * on SelectedByCurrentIdItems. No FunctionType or OperationType override exists here, so the base
 * class's values apply. Exceptions inside the try produce a failed response.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;


namespace RALSAREL.Business.Transactions.Commercial.Current.BankAccounts
{
    //HesapSelectByCurrentId
    public class BankAccountSelectByCurrentIdTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// Argument name for the stored function. It must match the function's own parameter name.
        /// </summary>
        const string CS_SELECT_PARAMETER = "_cari_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectSelectByCurrentIdRequest request = RequestMessage as ObjectSelectByCurrentIdRequest;
            ObjectSelectByCurrentIdResponse responseMessage = new ObjectSelectByCurrentIdResponse();
            // This is read before the try, so a null request, or one that is not an
            // ObjectSelectByCurrentIdRequest, throws to the caller instead of producing a failed
            // response.
            int selectParameter = request.currentId;
            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {

                var SpParameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                SpParameters.AddNewParameter(BankAccountSelectByCurrentIdTransaction.CS_SELECT_PARAMETER, selectParameter);

                var resultBag = executer.ExecuteSpReader("fun_hesaplar_selectbycurrentid", SpParameters);

                // With no returned value, the items stay unassigned while success is still
                // reported true. Every row of the first table is mapped, in the order the function
                // returns them.
                if (resultBag.HasValue)
                {
                    responseMessage.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hesaplar>(resultBag.FirstTable);
                }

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
