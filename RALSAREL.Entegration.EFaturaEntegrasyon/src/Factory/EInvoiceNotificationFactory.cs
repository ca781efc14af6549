/*
 * Maps the status flags of one e-invoice queue item to a UI notification whose kind is warning,
 * error or success. One method words the result of a commercial response, the other the result of
 * sending a document. Both use the invoice type's description as the title and pass a different
 * number as the last argument for each kind. Neither method changes the queue item.
 */
using RALSAREL.Common.Objects.CommonObjects.Notification;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Factory
{
    public class EInvoiceNotificationFactory
    {
        #region Cevap
        /// <summary>
        /// Processing is checked first, then no-response, then error. Every other status gets the success text.
        /// </summary>
        public static UiNotification CreateRespondResponseNotification(EInvoiceQueueItem queueItem)
        {
            // This description is the title of every notification this method returns, whichever
            // branch is taken.
            var invoiceTypeDesc = queueItem.FaturaTuru.GetDescription();
            // Order matters when several flags are true: here processing wins over no-response and
            // error, while the send method checks error first.
            if (queueItem.FaturaDurumu.IsProcessing)
            {
                return UiNotification.WarningNotification(invoiceTypeDesc, $"{queueItem.FaturaNo} nolu fatura için {queueItem.FaturaTicariIslemTuru} cevabınız hala iletim aşamasında.", 10);
            }
            else if (queueItem.FaturaDurumu.IsNoResponse)
            {
                return UiNotification.ErrorNotification(invoiceTypeDesc, queueItem.FaturaNo + " nolu fatura durumu tespit edilemedi.", 0);
            }
            else if (queueItem.FaturaDurumu.IsError)
            {
                return UiNotification.ErrorNotification(invoiceTypeDesc, $"{queueItem.FaturaNo} nolu fatura için {queueItem.FaturaTicariIslemTuru} cevabınızın iletimi hatalı.", 0);
            }
            return UiNotification.SuccessNotification(invoiceTypeDesc, $"{queueItem.FaturaNo} nolu fatura için {queueItem.FaturaTicariIslemTuru} cevabınız başarıyla alındı.", 2);
        }
        #endregion
        #region Invoice Send Response Notification
        /// <summary>
        /// Reads the same three flags in the order error, no-response, processing, so an item with
        /// more than one flag set may get a different kind of notification than from the respond
        /// method.
        /// </summary>
        public static UiNotification CreateSendResponseNotification(EInvoiceQueueItem queueItem)
        {
            var invoiceTypeDesc = queueItem.FaturaTuru.GetDescription();
            // Any status that is not error, no-response or processing gets the sent text,
            // including GonderimIptali and Taslak.
            if (queueItem.FaturaDurumu.IsError)
            {
                // In the send messages the type description appears twice, once as the title and
                // once in the body text.
                return UiNotification.ErrorNotification(invoiceTypeDesc, queueItem.FaturaNo + " nolu " + invoiceTypeDesc + " belgenizin gönderimi hatalı.", 0);
            }
            else if (queueItem.FaturaDurumu.IsNoResponse)
            {
                return UiNotification.ErrorNotification(invoiceTypeDesc, queueItem.FaturaNo + " nolu " + invoiceTypeDesc + " belgenizin durumu tespit edilemedi.", 0);
            }
            else if (queueItem.FaturaDurumu.IsProcessing)
            {
                return UiNotification.WarningNotification(invoiceTypeDesc, queueItem.FaturaNo + " nolu " + invoiceTypeDesc + " belgenizin gönderimi hala işleniyor.", 10);
            }
            else
            {
                return UiNotification.SuccessNotification(invoiceTypeDesc, queueItem.FaturaNo + " nolu " + invoiceTypeDesc + " belgeniz başarıyla gönderildi.", 2);
            }
        }
        #endregion
    }
}
