/*
 * Inserts a sub-count and returns it with the id the database assigned. InsertParametersBuilder
 * turns the request's record into parameters, and the first cell of the first result row is parsed
 * as the new id. That id is written back onto the request's own record, which is then returned as
 * the response's AltSayim. It reports SayimIslemleri and Guncelle as its function and operation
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
    public class AltSayimInsertTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.Guncelle;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AltSayimInsertRequest request = RequestMessage as AltSayimInsertRequest;
            AltSayimInsertResponse response = new AltSayimInsertResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var p = InsertParametersBuilder.Build<ralsarel_tbl_sayim_alt_sayim>(request.AltSayim);
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_alt_sayim_insert", p);
                if (resultExecuter.HasValue)
                {
                    response.IsTransactionSuccess = true;

                    int returnedId;
                    // If the cell does not parse as an int, TryParse leaves returnedId at 0 and 0
                    // becomes the id; the request record is changed in place, so caller and
                    // response share one object.
                    int.TryParse(resultExecuter.FirstTable.Rows[0][0].ToString(), out returnedId);
                    request.AltSayim.id = returnedId;
                    response.AltSayim = request.AltSayim;
                }
            }
            catch { }
            return response;
        }
    }
}
