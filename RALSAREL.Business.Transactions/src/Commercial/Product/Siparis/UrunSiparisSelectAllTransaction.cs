/*
 * Calls a stored function with no arguments and maps the first result table into an array of
 * ralsarel_view_urun_siparis rows. The request argument is never read, so any request, or null,
 * gives the same result.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    /// <summary>
    /// Lists every basket entry from fun_urun_siparis_selectall with no filter.
    /// </summary>
    public class UrunSiparisSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse Response = new ObjectSelectAllResponse();
            // The executer is obtained outside the try, so an exception here is not turned into a
            // failed response.
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                Data.DBExecuter.DBHelpers.ParameterBag parametreler = new Data.DBExecuter.DBHelpers.ParameterBag();
                Data.DBExecuter.DBBases.ResultBag resultbag = executer.ExecuteSpReader("fun_urun_siparis_selectall", parametreler);
                // When no rows come back, success stays false and SelectedAllItem is left unset.
                if (resultbag.HasValue)
                {
                    Response.IsTransactionSuccess = true;
                    // Each row of the first table becomes one array element; any further result
                    // tables are ignored.
                    Response.SelectedAllItem = resultbag.FirstTable.MapMultipleObjectToArray<DataBaseTypes.ralsarel_view_urun_siparis>();

                }

                   
            }
            catch
            {
                // Errors from the call or the mapping are swallowed without logging and reported
                // only as failure.
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
