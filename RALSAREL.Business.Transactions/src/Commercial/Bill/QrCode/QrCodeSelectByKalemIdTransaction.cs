/*
 * Lists every QR code record that fun_qr_kod_select_byfaturakalemid returns for one bill line
 * item, mapped into an array of ralsarel_tbl_qr_kod. The success flag is set after the value
 * check, so a line item with no codes is a successful response with SelectedAllItem unset. Any
 * exception gives a failed response without a message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Bill.QrCode
{
    public class QrCodeSelectByKalemIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetQrCodesByKalemIdRequest req = RequestMessage as GetQrCodesByKalemIdRequest;
            ObjectSelectAllResponse responseMessage = new ObjectSelectAllResponse();
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag addParameters = new ParameterBag();
                addParameters.AddNewParameter("faturakalemid", req.FaturaKalemId);
                // Uses the same faturakalemid parameter as the unsold-code lookup; only the
                // database function differs.
                var executer = cmd.ExecuteSpReader("fun_qr_kod_select_byfaturakalemid", addParameters);
                if (executer.HasValue)
                {
                    responseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(executer.FirstTable);
                }
                // Reached whether or not rows came back, which separates an empty result from an
                // error.
                responseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                // A request of the wrong type also ends here, because req is first dereferenced
                // inside the try block.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
