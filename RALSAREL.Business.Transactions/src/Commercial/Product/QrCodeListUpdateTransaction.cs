/*
 * Saves a list of QR code rows one at a time through fun_qr_kod_update, building the parameters of
 * each with the update parameter builder. The response carries only one success flag for the whole
 * list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class QrCodeListUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UpdateQrCodeListRequest Request = RequestMessage as UpdateQrCodeListRequest;
            UpdateQrCodeListResponse response = new UpdateQrCodeListResponse();
            // A null list makes the foreach below throw inside the try, which is reported as
            // failure.
            var _item = Request.qrKodList;

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(isRewriteable: true);
            try
            {
                // One call a QR code of the list, with its row's columns. The reader result is not
                // inspected, so success means only that no exception was thrown.
                foreach (var qrKod in _item)
                    executer.ExecuteSpReader("fun_qr_kod_update", RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(qrKod));
                response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // If one call throws, the loop stops there, and calls already made for earlier
                // codes are not undone by this method.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
