/*
 * Makes sure a local user has rows in three local settings tables, creating default rows where
 * none exist. For each table it selects by user key and inserts default values when nothing comes
 * back. Each table's outcome is reported in its own response flag. The three steps run in a fixed
 * order but do not depend on one another, so a failed insert does not stop the next check. All SQL
 * is built as text, with the user key embedded as a quoted literal.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Settings
{
    public class CheckAndInitLocalSettingsTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            CheckAndInitLocalSettingsRequest request = RequestMessage as CheckAndInitLocalSettingsRequest;
            CheckAndInitLocalSettingsResponse response = new CheckAndInitLocalSettingsResponse();
            // This uses the user-check executer, not the command executer, and runs plain SQL text
            // through it instead of database functions.
            var localExecuter = Data.DependencyController.Build.GetUserCheckExecuter();
            try
            {
                // string.Format turns a null key into an empty string. Each single quote is
                // doubled so the key can sit inside a quoted SQL literal; for example, ab'c
                // becomes ab''c.
                string userKey = string.Format("{0}", request.LocalUserKey).Replace("'", "''");
                string cmd = string.Format("SELECT * FROM l_ralsarel_tbl_settings WHERE user_key = '{0}';", userKey);
                // HasValue on the result is the test for an existing row: any returned row means
                // the settings are already present, and nothing is inserted.
                if (localExecuter.ExecuteReaderCommand(cmd).HasValue)
                {
                    response.localSettingsTamamlandi = true;
                }
                else
                {
                    string cmdText = string.Empty;
                    // When the KibrisSurum flag is true, two more columns are filled:
                    // RxRuntimeDbDownloaded as true and RxRuntimeDbCompletedOrder as 6. Otherwise
                    // these columns are left out of the insert.
                    if (RegHelper.KibrisSurum == true)
                    {
                        cmdText = string.Format("INSERT INTO l_ralsarel_tbl_settings (\"LabelPrinterName\", \"ReceiptPrinterName\",\"LabelPrinterFontApplied\", \"ReceiptPrinterFontApplied\", \"PrinterName\", checksum, \"ReceiptPrinterType\", user_key, \"RxRuntimeDbDownloaded\", \"RxRuntimeDbCompletedOrder\") " +
                        "VALUES(NULL,NULL,FALSE,FALSE,NULL,2593333,0,'{0}',true,6);", userKey);
                    }
                    else
                    {
                        cmdText = string.Format("INSERT INTO l_ralsarel_tbl_settings (\"LabelPrinterName\", \"ReceiptPrinterName\",\"LabelPrinterFontApplied\", \"ReceiptPrinterFontApplied\", \"PrinterName\", checksum, \"ReceiptPrinterType\", user_key) " +
                    "VALUES(NULL,NULL,FALSE,FALSE,NULL,2593333,0,'{0}');", userKey);
                    }

                    // Each insert has its own try, so a failure only clears that table's flag and
                    // the following checks still run.
                    try
                    {
                        localExecuter.ExecuteCommandNonReader(cmdText);
                        response.localSettingsTamamlandi = true;
                    }
                    catch
                    {
                        response.localSettingsTamamlandi = false;

                    }

                }

                // The same select-then-insert pattern is repeated for the receipt printing table,
                // reusing the already escaped key.
                cmd = string.Format("SELECT * FROM l_ralsarel_tbl_fis_bastirilacak WHERE user_key = '{0}';", userKey);
                if (localExecuter.ExecuteReaderCommand(cmd).HasValue)
                {
                    response.fisBastirilacakAyarTamamlandi = true;
                }
                else
                {
                    // Five default rows are inserted, one for each ekran_tipi from 1 to 5, each
                    // with fis_mesaj_tipi 1 and etiket_mesaj_tipi 1 and the same fixed checksum as
                    // the settings row.
                    string insertcmd = string.Format(@"INSERT INTO l_ralsarel_tbl_fis_bastirilacak (ekran_tipi, fis_mesaj_tipi,ekran_tipi_ismi, etiket_mesaj_tipi, checksum, user_key) VALUES(1, 1, 'Medula Satış',          1, 2593333,'{0}')," +
                                            "(2, 1, 'Reçeteli Satış',        1, 2593333,'{0}')," +
                                            "(3, 1, 'Perakende Satış',       1, 2593333,'{0}')," +
                                            "(4, 1, 'Manuel Tahsilat Ödeme', 1, 2593333,'{0}')," +
                                            "(5, 1, 'Hızlı Satış',           1, 2593333,'{0}');",
                                            userKey);
                    try
                    {
                        localExecuter.ExecuteCommandNonReader(insertcmd);
                        response.fisBastirilacakAyarTamamlandi = true;
                    }
                    catch
                    {
                        response.fisBastirilacakAyarTamamlandi = false;
                    }
                }

                cmd = string.Format("SELECT * FROM l_ralsarel_tbl_yazarkasa_fis_bastirilacak WHERE user_key = '{0}';", userKey);
                if (localExecuter.ExecuteReaderCommand(cmd).HasValue)
                {
                    response.yazarkasaAyarTamamlandi = true;
                }
                else
                {
                    // The same five screen types as the receipt table are inserted, but with
                    // message type 2 in both columns, and screen 4 is named Tahsilat instead of
                    // Manuel Tahsilat Ödeme.
                    string insertcmd = string.Format(@"INSERT INTO l_ralsarel_tbl_yazarkasa_fis_bastirilacak (ekran_tipi, fis_mesaj_tipi,ekran_tipi_ismi, etiket_mesaj_tipi, checksum, user_key) VALUES(1,2,'Medula Satış',2,2593333,'{0}'), (2,2,'Reçeteli Satış',2,2593333,'{0}'), (3,2,'Perakende Satış',2,2593333,'{0}'), (4,2,'Tahsilat',2,2593333,'{0}'), (5,2,'Hızlı Satış',2,2593333,'{0}');",
                                            userKey);

                    try
                    {
                        localExecuter.ExecuteCommandNonReader(insertcmd);
                        response.yazarkasaAyarTamamlandi = true;
                    }
                    catch
                    {
                        response.yazarkasaAyarTamamlandi = false;
                    }
                }
                // This line is reached even when an insert failed, so IsTransactionSuccess only
                // says that no select threw; the per-table flags carry the detail.
                response.IsTransactionSuccess = true;

            }
            catch
            {
            }
            // An exception from any select lands in the empty outer catch. IsTransactionSuccess
            // then stays unset, and the flags keep whatever values they had reached.
            return response;
        }
    }
}
