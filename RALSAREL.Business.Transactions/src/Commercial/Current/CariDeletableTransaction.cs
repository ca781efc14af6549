/*
 * Asks a database function whether one account can be deleted and returns the answer in deletable.
 * A request of another type throws inside the try and becomes a failed response. When the function
 * returns no rows, deletable keeps its default while success is still reported.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariDeletableTransaction : BaseBusinessTransaction
    {
        private const string CS_CARI_ID_PARAMETER = "_cari_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = (RequestMessage as CariDeletableRequest);
            var response = new CariDeletableResponse();
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var pBag = new ParameterBag();
                pBag.AddNewParameter(CS_CARI_ID_PARAMETER, request.cariId);
                var rBag = cmdExecuter.ExecuteSpReader("fun_cari_delete_status_select", pBag);
                // Only the first column of the first row is read. A DBNull there makes
                // Convert.ToBoolean throw, which ends as a failed response.
                if (rBag.HasValue)
                    response.deletable = Convert.ToBoolean(rBag.FirstTable.Rows[0][0]);

                // Success means only that the call and the read completed. It says nothing about
                // the value of deletable.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
