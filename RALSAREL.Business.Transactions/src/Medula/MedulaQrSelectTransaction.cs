/*
 * Loads every QR record stored for one prescription number. It calls fun_medula_qr_select with
 * request.ReceteNo and maps every row of the first result table to ralsarel_tbl_medula_qr. The
 * mapped records are returned as MedulaQrList.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;
using System.Linq;
using RALSAREL.Common.BusinessMessages.MedulaObjects;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaQrSelectTransaction : BaseBusinessTransaction
    {
        private const string CS_PARAMETER_RECETE_NO = "_recete_no";

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaQRSelectRequest;
            MedulaQRSelectResponse response = new MedulaQRSelectResponse();

            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                // The constant keeps the parameter name in one place for this call.
                parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, request.ReceteNo, false);

                var result = db.ExecuteSpReader("fun_medula_qr_select", parameterBag);
                // Without a result, MedulaQrList is not assigned, yet the call still counts as
                // successful.
                if (result.HasValue)
                {
                    // Records keep the row order returned by the database function.
                    response.MedulaQrList = result.FirstTable.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_medula_qr>().ToList();

                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // A null request or a database or mapping exception sets the flag false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
