/*
 * Stores a batch of QR code records one at a time through a database function and returns the same
 * list with each item's new id filled in. Each item is first given fixed location and in-stock
 * values, then turned into insert parameters and sent in its own call. A failing item is logged
 * and flagged without stopping the loop. The success flag starts true and any item failure turns
 * it false; a failure outside the loop, such as a request of another type leaving request null,
 * also turns it false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class AlisQRKodInsertTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as AlisQRKodInsertRequest;
            var response = new AlisQRKodInsertResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();


            try
            {
                    // A failed item makes the whole batch report failure; the other items are still inserted.
                    response.IsTransactionSuccess = true;
                    foreach (var qrCode in request.QRKodList)
                    {

                        // These values are written onto the item itself before its parameters are
                        // built, so they reach the stored row and also show in the returned list.
                        qrCode.bulundugu_yer = 2;
                        qrCode.stokta_mi = true;

                        ParameterBag parameterBag = InsertParametersBuilder.Build<ralsarel_tbl_qr_kod>(qrCode);
                        try
                        {
                            var resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_kod_insert", parameterBag);
                            // The first column of the first row becomes the item's id; an empty
                            // result makes Rows[0] throw, which lands in the catch below and marks
                            // this item failed.
                            qrCode.qr_code_id = Convert.ToInt32(resultBag.FirstTable.Rows[0][0] ?? 0);
                        }
                        catch (Exception exception)
                        {
                            log.Error("[AlisQRKodInsertTransaction] fun_qr_kod_insert hata oluştu. serinumarasi: "+qrCode.seri_numarasi+" barkod : "+qrCode.global_ticaret_numarasi, exception);
                            response.IsTransactionSuccess = false;
                            // Each failure overwrites the message, so after several failures only
                            // the last one's text remains.
                            response.ErrorMessageText = exception.Message;
                        }
                    }

                // The request's own list is returned, so its items carry the values and ids set in
                // the loop.
                response.KarekodListesi = request.QRKodList;

            }
            catch (Exception ex)
            {
                log.Error("[AlisQRKodInsertTransaction] hata oluştu.", ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
