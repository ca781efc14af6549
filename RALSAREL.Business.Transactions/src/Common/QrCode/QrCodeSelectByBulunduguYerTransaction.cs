/*
 * Fetches the QR code records for one product id at a given location. It calls
 * fun_qr_code_selectbybulunduguyer with both values and maps the first result table into
 * ralsarel_tbl_qr_kod objects.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeSelectByBulunduguYerTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction
        (BaseBusinessRequest requestMessage = null)
        {
            var msg = requestMessage as ObjectSelectByBulunduguYerRequest;
            ObjectSelectByBulunduguYerResponse respMSg = new ObjectSelectByBulunduguYerResponse();
            // This read happens before the try block. A request of another type leaves msg null,
            // and the exception goes to the caller instead of producing a failed response.
            int id = msg.id;
            var bLayer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id", id);
                // BulunduguYer is cast to int, so the database receives its numeric value.
                parameters.AddNewParameter("_bulundugu_yer", (int)msg.BulunduguYer);
                var resultBag = bLayer.ExecuteSpReader("fun_qr_code_selectbybulunduguyer", parameters);
                if (resultBag.HasValue)
                {
                    respMSg.SelectedByIdListItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>
                        (resultBag.FirstTable);
                }
                // Success is set even when no result came back; in that case SelectedByIdListItem
                // stays unassigned.
                respMSg.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is not logged or returned.
                respMSg.IsTransactionSuccess = false;
            }
            return respMSg;
        }
    }
}
