/*
 * Reads every ralsarel_tbl_indirim_grup row through the fun_indirim_grup_selectall database
 * function and returns them as an array in ObjectSelectAllResponse. No request fields are read, so
 * RequestMessage may be null.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.IndirimGruplari.IndirimGrup
{
    /// <summary>
    /// ralsarel_tbl_indirim_grup nesnesindeki tum kayitlarin bdden cekilmesini saglar
    /// </summary>
    public class IndirimGrupSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// ralsarel_tbl_indirim_grup table'dan tum kayitlari select yapar.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();
            ralsarel_tbl_indirim_grup[] result = null;

            // The executer is created outside the try block, so a failure here is not converted
            // into IsTransactionSuccess false.
            var transactionExecuter = Data.DependencyController.Build.GetCommandExecuter(
                    transactionMode: true);

            try
            {
                Data.DBExecuter.DBBases.ResultBag resultBag = transactionExecuter.ExecuteSpReader(
                    "fun_indirim_grup_selectall");

                // When no rows come back, the response array stays null rather than empty, so
                // callers must check for null.
                response.SelectedAllItem = result;
                if (resultBag.HasValue)
                {
                    // Each row of the first table becomes one ralsarel_tbl_indirim_grup.
                    response.SelectedAllItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_indirim_grup>(resultBag.FirstTable);
                }

                // Success is reported whether or not any rows came back; only an exception yields
                // false.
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
