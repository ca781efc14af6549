/*
 * Saves a list of tokluk durum records one at a time. Each record's parameters are built from its
 * fields and sent to an insert-or-update database function.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarKullanimEtiketToklukDurumInsertTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            MustahzarEtiketToklukDurumInsertResponse response = new MustahzarEtiketToklukDurumInsertResponse();
            MustahzarEtiketToklukDurumInsertRequest request = RequestMessage as MustahzarEtiketToklukDurumInsertRequest;
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                // Each item gets its own database call. The loop stops at the first call that
                // throws, items before it have already been sent, and the response reports
                // failure.
                foreach (ralsarel_tbl_mustahzar_tokluk_durum item in request.MustahzarToklukDurumList)
                {

                    ParameterBag bag;

                    bag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_mustahzar_tokluk_durum>(item);
                    executer.ExecuteSpReader("fun_mustahzar_tokluk_durum_insert_update", bag);

                }
                // Success is set only after every item has gone through. A null request or a null
                // list throws inside the try and is reported as failure.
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
