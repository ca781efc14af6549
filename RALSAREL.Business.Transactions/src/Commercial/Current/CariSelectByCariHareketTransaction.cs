/*
 * Finds the current account that owns a given movement id by calling
 * fun_select_cari_by_cari_hareket_id, and maps it to ralsarel_view_cari. Success is set only when
 * a row comes back, and an exception sets it to false.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariSelectByCariHareketTransaction : BaseBusinessTransaction
    {
        #region Overrides

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessage = RequestMessage as ObjectSelectByIdRequest;
            var responseMessage = new ObjectSelectByIdResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag parameter = new ParameterBag();
                parameter.AddNewParameter("_id", requestMessage.id);

                var resultBag = commandExecuter.ExecuteSpReader("fun_select_cari_by_cari_hareket_id", parameter);

                if (resultBag.HasValue)
                {
                    // Only the first row of the first table is mapped. Any further rows are
                    // ignored.
                    responseMessage.SelectedByIdItem = RALSAREL.Common.Helpers.MappingHelper.MapSingleObject<ralsarel_view_cari>(resultBag.FirstTable.Rows[0]);
                    responseMessage.IsTransactionSuccess = true;
                }

            }
            catch
            {

                responseMessage.IsTransactionSuccess = false;
            }

            // When the procedure returns no rows, the response goes back without SelectedByIdItem
            // and without IsTransactionSuccess being set here.
            return responseMessage;

        }

        #endregion
    }
}
