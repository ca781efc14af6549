/*
 * Saves the local printer settings and the per-screen receipt and label message types for the
 * current user, then builds a user log entry listing each changed setting. ExecuteTransaction
 * stores the request in a field before writing, because GenerateLogObject later reads the old and
 * new items from that field. The log can therefore only be built after ExecuteTransaction has run.
 * Every write is a SQL string with single quotes doubled by EscapeSql and filtered by
 * RegHelper.UserLocalKey. Each statement is sent in its own call.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Settings
{
    public class AyarlarKaydetTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Holds the request between ExecuteTransaction and GenerateLogObject. It stays null until
        /// ExecuteTransaction runs, so GenerateLogObject cannot be used before then.
        /// </summary>
        RalsarelSettingsRequest RequestMesssage;

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.EczaneAyarlari;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            RalsarelSettingsRequest requestData = RequestMessage as RalsarelSettingsRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            // updateItem is read before the try block. A missing or wrong-typed request therefore
            // throws out of this method instead of producing a failed response.
            RalsarelSystemSettings updateData = requestData.updateItem;
            ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            RequestMesssage = requestData;
           
            try
            {
                // Updates the settings rows whose user_key matches this user. Printer names go in
                // as quoted strings with quotes doubled, so O'Neil is written as 'O''Neil'. The
                // two font flags become the literals TRUE or FALSE. The printer types are inserted
                // unquoted, as string.Format renders them.
                cmdExecuter.ExecuteCommandNonReader(string.Format("update l_ralsarel_tbl_settings SET \"LabelPrinterName\" = '{0}',\"ReceiptPrinterName\" = '{1}', \"PrinterName\" = '{2}', \"LabelPrinterFontApplied\" = {3}, \"ReceiptPrinterFontApplied\" = {4}, \"ReceiptPrinterType\" = {5} , \"LabelPrinterType\" = {6} WHERE user_key = '{7}'",
                    EscapeSql(updateData.LocalSettings.LabelPrinterName), EscapeSql(updateData.LocalSettings.ReceiptPrinterName), EscapeSql(updateData.LocalSettings.PrinterName), updateData.LocalSettings.LabelPrinterFontApplied ? "TRUE":"FALSE", updateData.LocalSettings.ReceiptPrinterFontApplied ? "TRUE" : "FALSE", updateData.LocalSettings.ReceiptPrinterType, updateData.LocalSettings.LabelPrinterType, EscapeSql(RegHelper.UserLocalKey)),false);
                // A null list is skipped. Each entry updates the rows keyed by its ekran_tipi and
                // the user key, so an entry whose screen type has no row changes nothing.
                if (updateData.LocalSettings.FisBastirilacaklar != null)
                {
                    foreach (var item in updateData.LocalSettings.FisBastirilacaklar)
                    {
                        var fisBastirilacakQuery = string.Format("UPDATE l_ralsarel_tbl_fis_bastirilacak SET fis_mesaj_tipi = {0}, etiket_mesaj_tipi = {1} WHERE ekran_tipi = {2} AND user_key = '{3}';", item.fis_mesaj_tipi, item.etiket_mesaj_tipi, item.ekran_tipi, EscapeSql(RegHelper.UserLocalKey));
                        cmdExecuter.ExecuteCommandNonReader(fisBastirilacakQuery, false);
                    }
                }
                // Same per-screen update as above, against the yazarkasa table.
                if (updateData.LocalSettings.YazarKasaFisBastirilacaklar != null)
                {
                    foreach (var item in updateData.LocalSettings.YazarKasaFisBastirilacaklar)
                    {
                        var fisBastirilacakQuery = string.Format("UPDATE l_ralsarel_tbl_yazarkasa_fis_bastirilacak SET fis_mesaj_tipi = {0}, etiket_mesaj_tipi = {1} WHERE ekran_tipi = {2} AND user_key = '{3}';", item.fis_mesaj_tipi, item.etiket_mesaj_tipi, item.ekran_tipi, EscapeSql(RegHelper.UserLocalKey));
                        cmdExecuter.ExecuteCommandNonReader(fisBastirilacakQuery, false);
                    }
                }
               
                // UpdatedItem returns the submitted settings object itself, not a copy re-read
                // from the database.
                response.IsTransactionSuccess = true;
                response.UpdatedItem = updateData;
            }
            catch
            {
                // Any exception from the writes ends here with no message or log, so the caller
                // sees only the failure flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
      
        /// <summary>
        /// Walks each public property of oldItem and reads the same PropertyInfo from updateItem.
        /// This expects updateItem to have a type carrying those properties. Values are normalised
        /// for display: "0" becomes "0,00", False becomes "Hayır" and True becomes "Evet". Each
        /// differing pair is appended to the description. For example, old 0 and new 5 append "
        /// key: eski d. : 0,00 - yeni d. :5". Only direct properties are read, and nested objects
        /// are compared by their ToString text.
        /// </summary>
        protected override void GenerateLogObject()
        {
            string aciklama = "";
            // When oldItem is null, TransactionLogs is left untouched and no entry is produced.
            if (RequestMesssage.oldItem != null)
            {
                foreach (var property in GetProperties(RequestMesssage.oldItem))
                {
                   
                    var key = property.Name;
                    var oldValue = property.GetValue(RequestMesssage.oldItem, null);
                    var updateValue = property.GetValue(RequestMesssage.updateItem, null);
                    // A property that is null on either side is never compared, so a change to or
                    // from null is not logged.
                    if (oldValue != null && updateValue != null)
                    {
                        // These checks match only text that is exactly "0", "False" or "True".
                        // Both sides go through the same replacements, so equal values still
                        // compare equal afterwards.
                        if (oldValue.ToString() == "0")
                        {
                            oldValue = "0,00";
                        }
                        if (updateValue.ToString() == "0")
                        {
                            updateValue = "0,00";
                        }
                        if (updateValue.ToString() == "False")
                        {
                            updateValue = "Hayır";
                        }
                        if (oldValue.ToString() == "False")
                        {
                            oldValue = "Hayır";
                        }
                        if (updateValue.ToString() == "True")
                        {
                            updateValue = "Evet";
                        }
                        if (oldValue.ToString() == "True")
                        {
                            oldValue = "Evet";
                        }
                        // The comparison is by text after normalisation, so two values with the
                        // same text count as unchanged even if their types differ.
                        if (oldValue.ToString() != updateValue.ToString())
                        {
                            aciklama = aciklama + " "+key+": eski d. : "+oldValue.ToString()+" - yeni d. :"+updateValue.ToString();
                        }
                    }
                   
                   
                }
                // The list is replaced rather than appended to. It always holds exactly one entry,
                // even when nothing changed and aciklama is empty.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                ralsarel_tbl_user_log item = new ralsarel_tbl_user_log();
                item.aciklama = aciklama;
                item.log_date = DateTime.Now;
                item.log_time = DateTime.Now;
                // The entry records operation type AyarlarDuzenleme, target 0 and the transaction
                // name string below. Date and time come from two separate DateTime.Now reads.
                item.operation_type = (int)ProjectEnums.LogIslemTipleri.AyarlarDuzenleme;
                item.target_id = Convert.ToInt32(0);
                item.transaction_name = "SetItsUserSettingsTransaction";
                TransactionLogs.Add(item);
            }

            

        }

        /// <summary>
        /// Returns the public instance and static properties of the object's runtime type, not of
        /// its declared type.
        /// </summary>
        static System.Reflection.PropertyInfo[] GetProperties(object obj)
        {
            return obj.GetType().GetProperties();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. Null stays
        /// null, which string.Format renders as nothing between the quotes.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
