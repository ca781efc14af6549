/*
 * Looks up one date for an eczane id. The id from an ObjectSelectByIdRequest is passed as
 * `_eczane_id` to the stored function fun_eczane_uygun_tarih_select. The first cell of the first
 * result row becomes SelectedByIdItem. The response reports success whenever the call completes,
 * whether or not rows come back.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasEczaneSelectFirstDateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name under which the stored function receives the id.
        /// </summary>
        private const string CS_SELECT_PARAMETER = "_eczane_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            var id = request.id;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter(CS_SELECT_PARAMETER, id);

                var resultBag = executer.ExecuteSpReader("fun_eczane_uygun_tarih_select", param);

                if (resultBag.HasValue)
                {
                    // Only a DateTime cell is kept; any other value, a DBNull included, yields
                    // default(DateTime), that is 0001-01-01 00:00:00. Only the first row is read.
                    response.SelectedByIdItem = resultBag.FirstTable.Rows[0][0] is DateTime ? (DateTime)resultBag.FirstTable.Rows[0][0] : new DateTime();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                // An exception from the call leaves IsTransactionSuccess false and
                // SelectedByIdItem unset; the exception is not logged here.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
