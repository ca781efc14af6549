/*
 * Runs a query that CommandBuilderHelper.GeneratePrimCiroAnalizCommand builds from a
 * PrimAnalizRequest, and returns the rows as a sorted list of PrimHedefAyarlarCiroBazliObject. The
 * query text is built outside the try, so a failure while building it reaches the caller. Only
 * execution and mapping failures become a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Data;
using System.Linq;
namespace RALSAREL.Business.Transactions.Prim
{
    public class PrimHedefAnalizCiroTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as PrimAnalizRequest;
            var response = new PrimAnalizResponse();

            ICommandExecuter comm = Data.DependencyController.Build.GetCommandExecuter();
            var query = RALSAREL.Common.Helpers.CodeBuilders.CommandBuilderHelper.GeneratePrimCiroAnalizCommand(request);
            try
            {
                ResultBag result = comm.ExecuteReaderCommand(query);
                if (result.HasValue)
                {
                    // Sorted by baslangic and then by bitis: two rows with the same baslangic come
                    // out with the smaller bitis first. With no value, ResultCiro is left unset
                    // but success is still reported.
                    response.ResultCiro = result.FirstTable.MapMultipleObjectToArray<PrimHedefAyarlarCiroBazliObject>().OrderBy(x => x.baslangic).ThenBy(x => x.bitis).ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
