/*
 * Inserts one bulk sale record. The request's item is cast to the bulk sale table type, turned
 * into parameters by a helper and sent to an insert stored function. The first column of the first
 * returned row is handed back as the inserted item.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class TopluSatisInsertTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectInsertRequest requestMessage = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse result = new ObjectInsertResponse();

            var cmd = Data.DependencyController.Build.GetCommandExecuter();
            // The cast uses as, so an item of another type becomes null and is passed to the
            // parameter builder inside the try.
            var item = requestMessage.InsertItem as RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_toplu_satis;

            try
            {
                var insertParams = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(item);

                var rb = cmd.ExecuteSpReader("fun_toplu_satis_insert", insertParams);

                result.IsTransactionSuccess = true;

                if (rb.HasValue)
                {
                    // The value is returned as it comes from the row, without conversion to an
                    // int.
                    result.InsertedItem = rb.FirstTable.Rows[0][0];
                }

                result.IsTransactionSuccess = true;
            }
            catch
            {
                result.IsTransactionSuccess = false;
            }

            return result;
        }

    }

}
