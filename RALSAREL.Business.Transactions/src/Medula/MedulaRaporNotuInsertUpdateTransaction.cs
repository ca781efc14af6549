/*
 * Saves a report note with fun_medula_rapor_notu_insert_or_update, building the parameters from
 * the note object's properties. The id in the first cell of the result is written back onto the
 * same object. That object is then returned as InsertedItem, so the caller receives its own
 * instance, now carrying the id.
 */
using System;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaRaporNotuInsertUpdateTransaction : BaseBusinessTransaction
    {

        #region RequestTransactions
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;

            ObjectInsertResponse response = new ObjectInsertResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                // If InsertItem is not a ralsarel_tbl_medula_rapor_notu, the as cast yields null
                // and is passed to the builder as-is.
                ParameterBag parameterBag = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_medula_rapor_notu>(request.InsertItem as ralsarel_tbl_medula_rapor_notu);

                var resultBag = executer.ExecuteSpReader("fun_medula_rapor_notu_insert_or_update", parameterBag);
                // The stored function is expected to return the saved row's id in row 0, column 0;
                // Convert.ToInt32 turns that value into the int id.
                if (resultBag.HasValue)
                {
                    (request.InsertItem as ralsarel_tbl_medula_rapor_notu).id = Convert.ToInt32(resultBag.FirstTable.Rows[0][0]);
                    // Success is set only when a result came back; with no result, neither
                    // InsertedItem nor the flag is assigned.
                    response.InsertedItem = request.InsertItem;
                    response.IsTransactionSuccess = true;

                }
            }
            catch (Exception ex)
            {

                // The caught exception is not logged; only the success flag records the failure.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion

    }
}
