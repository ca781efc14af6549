/*
 * Gets QR code counts per product id from the database function fun_qr_code_check_by_urunid. Each
 * row of the first result table is read by column position into a QrCodeInfo. The items are
 * returned as a list, which is empty rather than null when no rows come back.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Common.QRKod;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeCheckByUrunIdsTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One static logger is shared by every instance and named after the declaring type.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var reqMessage = requestMessage as UrunQrCodeCheckSelectRequest;
            UrunQrCodeCheckResponse respMessage = new UrunQrCodeCheckResponse();
            List<QrCodeInfo> qrCodeNumbers = new List<QrCodeInfo>();
            try
            {
                // Success is set before any work and cleared only by the catch, so a call that
                // returns no rows still counts as success.
                respMessage.IsTransactionSuccess = true;
                var bll = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_ids", reqMessage.UrunIdListesi);
                var resultBag = bll.ExecuteSpReader("fun_qr_code_check_by_urunid", parameters);
                if(resultBag.HasValue)
                {
                    // Column 0 is read as the product id and column 1 as the count.
                    // Convert.ToInt32 throws on a DBNull or non-numeric value, which sends control
                    // to the catch.
                    foreach (System.Data.DataRow item in resultBag.FirstTable.Rows)
                    {
                        qrCodeNumbers.Add(new QrCodeInfo()
                        {
                            urun_id = Convert.ToInt32(item.ItemArray[0]),
                            count_qr_codes= Convert.ToInt32(item.ItemArray[1])
                        });
                    }
                }
                // The list is assigned only after every row is read, so after an exception
                // QrCodeInfos is left unassigned.
                respMessage.QrCodeInfos = qrCodeNumbers;
            }
            catch (Exception ex)
            {
                respMessage.IsTransactionSuccess = false;
                log.Error("[QrCodeCheckByUrunIdsTransaction]: ürün idlerine göre uygun qr kodlar sorgulanırken bir hata ile karşılaşıldı.", ex);
            }
            return respMessage;
        }
    }
}
