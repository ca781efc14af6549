/*
 * Updates a product's base record and keeps a before-and-after pair for user logging.
 * ExecuteTransaction normalizes the name and barcode and applies the `ilac_tipi` rule. It then
 * reads the stored record, runs `fun_mustahzar_temel_update` and saves both versions in instance
 * fields. GenerateLogObject compares those two snapshots field by field and adds one user-log
 * entry per difference, each built by CreateTransactionLog. Because the snapshots live in fields,
 * the logging methods only have data on the same instance after ExecuteTransaction has got past
 * the update.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Mustahzar;
using RALSAREL.Common.Objects.BusinessMessages.Commercial.Product;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductUpdateTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The product id stamped as `target_id` on every log entry; it stays 0 until an update
        /// succeeds.
        /// </summary>
        private int TargetId;
        /// <summary>
        /// The values as written by this update; it stays null when the update fails, and that
        /// suppresses all change logging.
        /// </summary>
        private ralsarel_tbl_mustahzar_temel LogItem;
        /// <summary>
        /// The record as stored before the update, and the "old" side of every change comparison.
        /// </summary>
        private ralsarel_tbl_mustahzar_temel OldLogItem;
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.MustahzarManagement;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Update;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ProductUpdateRequest;
            var response = new ProductUpdateResponse();
            var item = request.UpdateItem as ralsarel_tbl_mustahzar_temel;
            // Names are stored trimmed and in upper case, so " aspirin " is saved as "ASPIRIN".
            item.urun_adi = item.urun_adi.Trim().ToUpper();
            if (!string.IsNullOrWhiteSpace(item.urun_barkod))
            {
                // Left-pads the barcode with zeros to 14 characters. For example, "8690123" (7
                // chars) gets seven zeros and becomes "00000008690123". Barcodes of 14 or more
                // characters are left as they are, and blank ones skip padding entirely.
                while (item.urun_barkod.Length < 14)
                {
                    item.urun_barkod = '0' + item.urun_barkod;
                }
            }
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // An `ilac_tipi` of 5 is accepted only for products whose id is in
                // `UrunlerConstant.KargoHizmetleri`. Any other product throws, and the catch below
                // turns that into a failed response before anything is written.
                if (item.ilac_tipi == 5)
                {
                    if (!UrunlerConstant.KargoHizmetleri.Contains(item.urun_id))
                    {
                        throw new Exception("İlaç Tipi Hizmet olarak seçilemez.");
                    }

                }

                // The stored record must be read before the update runs. Reading it afterwards
                // would return the new values, and every comparison in GenerateLogObject would
                // find no change.
                OldLogItem = MustahzarHelper.MustahzarDetayGetir(MustahzarHelper.ConvertToStaticDataObject(item));
                var updateParameters = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(item);
                commandExecuter.ExecuteSpReader("fun_mustahzar_temel_update", updateParameters);
                response.IsTransactionSuccess = true;
                response.UpdatedItem = item;
                // The snapshot and target id are set only after the update call returns, so a
                // failed update leaves nothing for GenerateLogObject to log.
                LogItem = item;
                TargetId = item.urun_id;
                response.IsPriceChanged = false;
                // A price change is reported only when `kaynak` is 1 and the new `eczane_fiyat`
                // differs from the stored one. Changes to other fields, or price changes with
                // another `kaynak`, leave the flag false.
                if (LogItem.kaynak == 1)
                {
                    if (!LogItem.eczane_fiyat.Equals(OldLogItem.eczane_fiyat))
                    {
                        response.IsPriceChanged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Both flags are reset here because an exception may come after
                // IsTransactionSuccess or IsPriceChanged was already set to true.
                response.IsTransactionSuccess = false;
                response.IsPriceChanged = false;
                log.Error("[ProductUpdateTransaction] bir hata oluştu", ex);
            }
            return response;
        }
        /// <summary>
        /// Builds one user-log row from the saved snapshots. The `other` text, which holds the old
        /// value, is stored only when a pre-update snapshot exists.
        /// </summary>
        private ralsarel_tbl_user_log CreateTransactionLog(string description, string other)
        {
            var logItem = new ralsarel_tbl_user_log();
            logItem.aciklama = description;
            // Date and time come from two separate `DateTime.Now` reads, so they can differ by the
            // time between the calls.
            logItem.log_date = DateTime.Now;
            logItem.log_time = DateTime.Now;
            logItem.operation_type = (int)ProjectEnums.LogIslemTipleri.UrunDuzenleme;
            logItem.obj_name = LogItem.urun_adi != null ? LogItem.urun_adi : "";
            logItem.obj_price = LogItem.eczane_fiyat;
            if (OldLogItem != null)
                logItem.other = other;
            logItem.target_id = TargetId;
            logItem.transaction_name = nameof(ProductUpdateTransaction);
            return logItem;
        }

        /// <summary>
        /// Rebuilds TransactionLogs from the two snapshots whenever LogItem is set. Each changed
        /// field adds one entry, in this order: depot price, pharmacy price, price choice,
        /// production place, domestic flag, pharmacy difference and QR-code notification. An update
        /// that changes two prices therefore yields two rows. `oldLogMessage` is shared across the
        /// blocks and overwritten by each block only when OldLogItem is present.
        /// </summary>
        protected override void GenerateLogObject()
        {
            string logMessage;
            var oldLogMessage = "";
            if (LogItem != null)
            {
                // A fresh list replaces any earlier one, so calling this twice does not duplicate
                // entries.
                TransactionLogs = new System.Collections.Generic.List<ralsarel_tbl_user_log>();
                if (!(LogItem.depocu_fiyat.Equals(OldLogItem.depocu_fiyat)))
                {

                    logMessage = "  Depocu Fiyatı :" + ConvertHelper.DecimalToStr(LogItem.depocu_fiyat);
                    if (OldLogItem != null)
                        oldLogMessage = " Eski  Depocu Fiyatı : " + ConvertHelper.DecimalToStr(OldLogItem.depocu_fiyat);
                    TransactionLogs.Add(CreateTransactionLog(logMessage, oldLogMessage));
                }

                if (!(LogItem.eczane_fiyat.Equals(OldLogItem.eczane_fiyat)))
                {

                    logMessage = "  Eczane Fiyatı :" + ConvertHelper.DecimalToStr(LogItem.eczane_fiyat);
                    if (OldLogItem != null)
                        oldLogMessage = " Eski  Eczane Fiyatı : " + ConvertHelper.DecimalToStr(OldLogItem.eczane_fiyat);

                    TransactionLogs.Add(CreateTransactionLog(logMessage, oldLogMessage));
                }

                if (!(LogItem.urun_fiyat_secimi.Equals(OldLogItem.urun_fiyat_secimi)))
                {

                    // A `urun_fiyat_secimi` of 0 is shown as " Rx Öncelikli " and any other value
                    // as " Kullanıcı Öncelikli". A change from 0 to 2 therefore logs "Kullanıcı
                    // Öncelikli" against the old "Rx Öncelikli".
                    logMessage = "Yeni Ürün Fiyat Seçimi :" + (LogItem.urun_fiyat_secimi == 0 ? " Rx Öncelikli " : " Kullanıcı Öncelikli");
                    if (OldLogItem != null)
                        oldLogMessage = "Eski Ürün Fiyat Seçimi :" + (OldLogItem.urun_fiyat_secimi == 0 ? " Rx Öncelikli " : " Kullanıcı Öncelikli");
                    TransactionLogs.Add(CreateTransactionLog(logMessage, oldLogMessage));
                }
                // Only a non-empty new production place is compared, so clearing the field
                // produces no log entry.
                if (!string.IsNullOrEmpty(LogItem.uretimyeri) && !LogItem.uretimyeri.ToString().Equals(OldLogItem.uretimyeri))
                {
                    // When the second character of `uparams` is '1', the message uses the fixed
                    // text "TÜRKİYE" instead of the stored production place.
                    if (!string.IsNullOrEmpty(LogItem.uparams) && LogItem.uparams.Length > 1 && LogItem.uparams[1].ToString().Equals("1"))
                        logMessage = "Yeni Üretim Yeri : TÜRKİYE ";
                    else
                        logMessage = "Yeni Üretim Yeri :" + LogItem.uretimyeri;
                    
                    if (OldLogItem != null)
                        oldLogMessage = "Eski Üretim Yeri :" + (OldLogItem.uretimyeri == null ? "" : OldLogItem.uretimyeri);
                    TransactionLogs.Add(CreateTransactionLog(logMessage, oldLogMessage));
                }

                // Compares only the second character of `uparams`, and an old value shorter than
                // two characters counts as "". For example, new "01" against old "00" compares '1'
                // with '0' and logs "Yerli", with "İthal" as the old value.
                if (!string.IsNullOrEmpty(LogItem.uparams) && LogItem.uparams.Length > 1 && !LogItem.uparams[1].ToString().Equals(OldLogItem.uparams != null && OldLogItem.uparams.Length > 1 ? OldLogItem.uparams[1].ToString() : ""))
                {
                    logMessage = "Yeni Yerli Ürün Bilgisi  :" + (LogItem.uparams != null ? (LogItem.uparams[1].ToString().Equals("1") ? "Yerli" : "İthal") : "");
                    if (OldLogItem != null)
                        oldLogMessage = "Eski  Yerli Ürün Bilgisi :" + (OldLogItem.uparams != null && OldLogItem.uparams.Length > 1 ? (OldLogItem.uparams[1].ToString().Equals("1") ? "Yerli" : "İthal") : "");

                    TransactionLogs.Add(CreateTransactionLog(logMessage, oldLogMessage));
                }

                if (!(LogItem.eczane_farki.Equals(OldLogItem.eczane_farki)))
                {
                    logMessage = "  Eczane Farkı :" + ConvertHelper.DecimalToStr(LogItem.eczane_farki);
                    if (OldLogItem != null)
                        oldLogMessage = " Eski  Eczane Farkı :" + ConvertHelper.DecimalToStr(OldLogItem.eczane_farki);

                    TransactionLogs.Add(CreateTransactionLog(logMessage, oldLogMessage));

                }
                // The null-conditional gives null when there is no old snapshot, and that compares
                // as a change, so the current value is logged.
                if (!(LogItem.karekod_bildirimi_zorunlu.Equals(OldLogItem?.karekod_bildirimi_zorunlu)))
                {
                    logMessage = "Karekod Bildirimi Zorunlu: " + LogItem.karekod_bildirimi_zorunlu;
                    if (OldLogItem != null)
                        oldLogMessage = "Eski Karekod Bildirimi Zorunlu: " + OldLogItem.karekod_bildirimi_zorunlu;
                    TransactionLogs.Add(CreateTransactionLog(logMessage,oldLogMessage));
                    
                }
            }
        }
    }

}
