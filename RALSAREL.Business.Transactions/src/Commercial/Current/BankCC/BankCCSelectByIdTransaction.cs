/*
 * Loads a single ralsarel_tbl_kredi_kartlari row by id through fun_kredi_kartlari_select and maps
 * it into SelectedByIdItem. The id travels from the request into the _id parameter, and only the
 * first result row is used. FunctionType and OperationType come from the base class. Exceptions
 * inside the try give a failed response.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Current.BankCC
{
    //Kredi Kartı Select By Id
    public class BankCCSelectByIdTransaction : BaseBusinessTransaction
    {
        
        const string CS_SELECT_PARAMETER = "_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse responseMessage = new ObjectSelectByIdResponse();
            // This is read before the try, so a null request, or one that is not an
            // ObjectSelectByIdRequest, throws to the caller.
            int selectParameter = request.id;
            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {

                var SpParameters = new ParameterBag();
                SpParameters.AddNewParameter(BankCCSelectByIdTransaction.CS_SELECT_PARAMETER, selectParameter);

                var resultBag = executer.ExecuteSpReader("fun_kredi_kartlari_select", SpParameters);

                // Only Rows[0] is mapped, so any extra rows are ignored. With no returned value,
                // SelectedByIdItem stays unassigned while success is still true.
                if (resultBag.HasValue)
                {
                    responseMessage.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_kredi_kartlari>(resultBag.FirstTable.Rows[0]);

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
