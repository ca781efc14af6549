/*
 * Returns every row from a database function called without parameters, as an array of
 * ralsarel_tbl_kullanicilar. The request message is ignored, so any request, or none, gives the
 * same result.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Users
{
    public class RalsarelUsersSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ralsarel_tbl_kullanicilar[] entities = null;
            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_kullanicilar_selectall");
                // SelectedAllItem starts as null and is replaced only when the result has a value,
                // yet success is reported either way. Callers must therefore treat a successful
                // response with a null array as a possible outcome.
                response.SelectedAllItem = entities;
                if (resultBag.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_kullanicilar>(resultBag.FirstTable);
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Exceptions are dropped without logging and show only as a false flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
