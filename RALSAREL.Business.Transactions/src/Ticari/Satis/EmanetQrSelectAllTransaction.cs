/*
 * Calls one stored procedure with no parameters and maps its rows into an array of QR code records
 * on a select-all response. The request argument is never read, so any value, including null,
 * gives the same result.
 */
using System;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Lists the QR codes of held items that are still open; takes no request parameters.
    /// </summary>
    public class EmanetQrSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();

                var result = exec.ExecuteSpReader("fun_emanet_acik_qr_kod_selectall", bag);

                if (result.HasValue)
                {
                    // With no rows SelectedAllItem is left unset.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable);
                }

                // Reached only when the call and the mapping finish; an exception skips this line
                // and the response goes back with its default success flag.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {

            }

            return response;
        }
    }
}
