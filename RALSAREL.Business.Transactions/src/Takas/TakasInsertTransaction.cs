/*
 * Inserts one or more takas records, stores their QR codes and rebuilds the inventory of each
 * product involved. For each request item it sets adet to 1, calls fun_takas_insert, keeps the
 * returned id and builds a user-log entry through GenerateLogObjectForTakas, which works from the
 * TargetId and LogItem fields. The item's QR codes then go to one of two insert functions chosen
 * by takas_tipi, and a failure on a single code is swallowed. After all items,
 * UrunEnvanterTekrarOlusturTransaction runs once per distinct product id. An exception outside the
 * per-code try blocks ends the run and marks the response failed.
 */
using RALSAREL.Business.Transactions.Common.Mustahzar;
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.Takas; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.KayitInsert; } }

        /// <summary>
        /// Carries the id of the latest inserted record into GenerateLogObjectForTakas; each item
        /// overwrites it.
        /// </summary>
        private int TargetId = 0;
        ralsarel_view_takas_log LogItem;
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var takasRequest = RequestMessage as TakasInsertUpdateRequest;
            var response = new TakasInsertUpdateResponse();
            var returnItems = new List<int>();
            var commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                // A request of another type leaves takasRequest null, so this loop throws and the
                // catch returns a failed response.
                foreach (var item in takasRequest.TakasList)
                {
                    int takasId = 0;
                    // Each record is inserted with quantity 1, whatever the request item carried.
                    item.TakasBilgi.adet = 1;
                    var pBag = InsertParametersBuilder.Build(item.TakasBilgi);

                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    // The stopwatch times only this insert call and writes the elapsed
                    // milliseconds to the console.
                    var rBag = commandExecuter.ExecuteSpReader("fun_takas_insert", pBag);
                    sw.Stop();
                    Console.WriteLine(string.Format("Takas Ekleme Süresi: {0}ms", sw.ElapsedMilliseconds));
                    if (rBag.HasValue)
                    {
                        // The id comes from the first cell of the first row; with no rows takasId
                        // stays 0 and 0 is still added, so TakasIdList keeps one entry per request
                        // item, in request order.
                        takasId = Convert.ToInt32(rBag.FirstTable.Rows[0][0]);
                        TargetId = takasId;
                        // Called once per inserted record; because it replaces TransactionLogs,
                        // only the entry for the last record remains.
                        GenerateLogObjectForTakas();
                    }

                    returnItems.Add(takasId);

                    // Type 1 codes are stored as stock tied to this takas: no purchase line,
                    // location TakasAlinmis, in stock, active and type 1.
                    if (item.TakasBilgi.takas_tipi == 1)
                    {
                        foreach (var qrItem in item.QRCodes)
                        {
                            qrItem.alis_fatura_kalem_id = 0;
                            qrItem.bulundugu_yer = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.QRKodBulunduguYer.TakasAlinmis;
                            qrItem.stokta_mi = true;
                            qrItem.aktif = true;
                            qrItem.takas_id = takasId;
                            qrItem.takas_tipi = 1;
                            var qrPBag = InsertParametersBuilder.Build(qrItem);
                            // A failing code insert is ignored, so the remaining codes and items
                            // still proceed.
                            try
                            {
                                commandExecuter.ExecuteSpReader("fun_alinan_takas_qr_kod_insert", qrPBag);
                            }
                            catch
                            {

                            }
                        }
                    }
                    else if (item.TakasBilgi.takas_tipi == 2)
                    {
                        // Type 2 codes keep their own field values and only receive the takas id;
                        // any other type stores no QR codes.
                        foreach (var qrItem in item.QRCodes)
                        {
                            qrItem.takas_id = takasId;
                            var qrPBag = InsertParametersBuilder.Build(qrItem);
                            try
                            {
                                commandExecuter.ExecuteSpReader("fun_verilen_takas_qr_kod_insert", qrPBag);
                            }
                            catch
                            {

                            }
                        }
                    }
                }

                response.TakasIdList = returnItems;
                response.IsTransactionSuccess = true;

                // Holds distinct urun_id values: items for products 5, 5 and 9 give [5, 9], so
                // each inventory is rebuilt once.
                var takasIdList = takasRequest.TakasList?.Select(ex => ex.TakasBilgi.urun_id).Distinct().ToList();

                if (takasIdList != null && takasIdList.Count > 0)
                {
                    foreach (var terarUrunId in takasIdList)
                    {
                        var mustahzarEnvanterOlusturmaTran = new UrunEnvanterTekrarOlusturTransaction();
                        var mustahzarEnvanterOlusturmaReqst = new MustahzarEnvanterTekrarOlusturRequest()
                        {
                            UrunId = terarUrunId
                        };
                        // The rebuild's response is not read, so its outcome does not change
                        // IsTransactionSuccess.
                        mustahzarEnvanterOlusturmaTran.ExecuteTransaction(mustahzarEnvanterOlusturmaReqst);
                    }
                }
            }
            catch
            {
                // Success is already set before the rebuild loop, so an exception there turns the
                // response back to false.
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Loads the takas log view row for TargetId and builds one user-log entry from it, stored
        /// in TransactionLogs.
        /// </summary>
        protected void GenerateLogObjectForTakas()
        {
            //LOGLAMA
            #region Logs

            var logBune = new UserLogTakasSelectByIdTransaction();

            var rq = new ObjectSelectByIdRequest();
            rq.id = TargetId;

            var resp = logBune.ExecuteTransaction(rq) as ObjectSelectByIdResponse;

            if (resp.IsTransactionSuccess == true)
            {
                var logBilgi = "";
                LogItem = resp.SelectedByIdItem as ralsarel_view_takas_log;

                LogItem = resp.SelectedByIdItem as ralsarel_view_takas_log;
                // The description prefix depends on takas_tipi; any value other than 1 or 2 leaves
                // it empty, giving text such as " | Cari - note".
                if (LogItem.takas_tipi == 1)
                    logBilgi = "Verilen Takas Ekleme ";
                else if (LogItem.takas_tipi == 2)
                    logBilgi = "Alınan Takas Ekleme ";

                var ralsarel_tbl_user_log = new ralsarel_tbl_user_log();
                ralsarel_tbl_user_log.other   = LogItem.islem_sahibi;
                // A new list on each call drops any entries built by earlier calls.
                TransactionLogs = new System.Collections.Generic.List<ralsarel_tbl_user_log>();
                ralsarel_tbl_user_log.aciklama = string.Format("{2} | {0} - {1}", LogItem.carikisaadi, LogItem.takas_aciklama, logBilgi);
                ralsarel_tbl_user_log.log_date = DateTime.Now;
                ralsarel_tbl_user_log.log_time = DateTime.Now;
                ralsarel_tbl_user_log.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.TakasEkleme;
                // A null carikisaadi is stored as an empty obj_name.
                ralsarel_tbl_user_log.obj_name = LogItem.carikisaadi != null ? LogItem.carikisaadi : "";
                ralsarel_tbl_user_log.target_id = TargetId;
                ralsarel_tbl_user_log.transaction_name = "TakasInsertTransaction";
                TransactionLogs.Add(ralsarel_tbl_user_log);
            }

            #endregion
        }
    }
}
