/*
 * Deletes one stored record of the medula_aktarilamayan_recete type by its recete_no, through the
 * fun_medula_aktarilamayan_recete_delete stored function. The request is expected to be an
 * ObjectDeleteRequest. Any failure, including a missing item or any exception, yields an
 * ObjectDeleteResponse with IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaAktarilamayanReceteDeleteTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ralsarel_tbl_medula_aktarilamayan_recete _object;
            var request = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();

            var Executer = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // A request that is not an ObjectDeleteRequest makes request null, so this access
                // throws and the catch reports failure.
                if (request.DeleteItem != null)
                {
                    // If DeleteItem is of another type, the cast gives null, the next line throws,
                    // and the catch reports failure.
                    _object = request.DeleteItem as ralsarel_tbl_medula_aktarilamayan_recete;
                    var parameter = new ParameterBag();
                    parameter.AddNewParameter("_recete_no", _object.recete_no);
                    Executer.ExecuteSpReader("fun_medula_aktarilamayan_recete_delete", parameter);
                    // Success means only that the call did not throw; the reader result is not
                    // inspected.
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    response.IsTransactionSuccess = false;
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
