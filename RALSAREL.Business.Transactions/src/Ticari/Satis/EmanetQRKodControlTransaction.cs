/*
 * Asks the database which QR codes in a given id list are not acceptable for emanet use by a given
 * account. It sends EmanetQRIdList and the request's UserId to fun_emanet_qr_kod_uygunluk_kontrol.
 * Every row returned is mapped to a ralsarel_tbl_qr_kod and reported as a non-conforming code. An
 * empty UygunOlmayanQrList therefore means no code was rejected. Any exception turns the response
 * into a failure carrying the exception message.
 */
using System;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetQRKodControlTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EmanetQRKodControlRequest request = (RequestMessage as EmanetQRKodControlRequest);
            EmanetQRKodControlResponse response = new EmanetQRKodControlResponse();

            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter("_qr_id_list", request.EmanetQRIdList, false);
                // The request's UserId is what fills the function's _cari_id parameter.
                bag.AddNewParameter("_cari_id", request.UserId, false);
                var result = exec.ExecuteSpReader("fun_emanet_qr_kod_uygunluk_kontrol", bag);

                // Success is set before mapping. If mapping then throws, the catch resets it to
                // false.
                response.IsTransactionSuccess = true;

                // Defaults to an empty list, so callers get a non-null list when the function
                // returns no rows.
                List<ralsarel_tbl_qr_kod> uygunOlmayanQrList = new List<ralsarel_tbl_qr_kod>();

                if (result.HasValue)
                {
                    uygunOlmayanQrList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(result.FirstTable);
                }

                response.UygunOlmayanQrList = uygunOlmayanQrList;

                return response;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }

            return response;
        }
    }
}
