/*
 * Inserts a main count and hands back the same request record carrying its new id.
 * InsertParametersBuilder turns the record into parameters, and fun_sayim_ana_sayim_insert returns
 * the id in the first cell of its first row. That id is written onto request.AnaSayim before the
 * record goes into the response. It reports SayimIslemleri and Ekle as its function and operation
 * types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimInsertTransaction : BaseBusinessTransaction
    {


        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.SayimIslemleri;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Ekle;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SayimInsertRequest request = RequestMessage as SayimInsertRequest;
            SayimInsertResponse response = new SayimInsertResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var p = InsertParametersBuilder.Build<ralsarel_tbl_sayim_ana_sayim>(request.AnaSayim);
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_ana_sayim_insert", p);
                if (resultExecuter.HasValue)
                {
                    response.IsTransactionSuccess = true;

                    int returnedId;
                    // A cell that does not parse leaves returnedId at 0 through TryParse; an empty
                    // result skips this block entirely, so AnaSayim stays unassigned and success
                    // is not set.
                    int.TryParse(resultExecuter.FirstTable.Rows[0][0].ToString(), out returnedId);
                    request.AnaSayim.id = returnedId;
                    response.AnaSayim = request.AnaSayim;
                }
            }
            catch { }
            return response;
        }
    }
}
