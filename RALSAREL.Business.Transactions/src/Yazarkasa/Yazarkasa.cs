/*
 * Exposes device, receipt and settings operations as business transactions, each taking a request
 * message and returning a response object. Most classes put the request fields into a
 * ParameterBag, call one named database function through the executer from Build, and map the
 * first cell or first table of the result into the response. Errors are caught and reported as
 * IsTransactionSuccess false rather than thrown. Two classes work differently: they insert a queue
 * row, then poll that row every 200 ms until a column reports that it is finished, copy its reply,
 * and delete it.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.OKC;
using System.Threading;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.Okc;

namespace RALSAREL.Business.Transactions.Yazarkasa
{
    /// <summary>
    /// Plain data carrier holding an invoice id, a flag and an amount; it has no behaviour of its
    /// own.
    /// </summary>
    public class EczaciPOSSatisReceteDurumBilgi
    {
        public int SatisFaturaId { get; set; }
        public bool IkpElden { get; set; }
        public decimal IkpTutar { get; set; }
    }

    /// <summary>
    /// Stores a receipt record through fun_ralsarel_tbl_fis_insert and returns the id that the
    /// function reports.
    /// </summary>
    public class OkcFisSaveTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            FisInsertRequest RequestTransaction = RequestMessage as FisInsertRequest;

            FisInsertResponse ResponseData = new FisInsertResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                // Each key must match an argument name of the stored function, so renaming a key
                // here alone changes what the database receives.
                var ParameterBag_ = new ParameterBag();
                ParameterBag_.AddNewParameter("_fis_no", RequestTransaction.FisNo);
                ParameterBag_.AddNewParameter("_z_no", RequestTransaction.ZNo);
                ParameterBag_.AddNewParameter("_fis_tarihi", RequestTransaction.FisTarihi);
                ParameterBag_.AddNewParameter("_fis_turu", RequestTransaction.FisTuru);
                ParameterBag_.AddNewParameter("_okc_id", RequestTransaction.OkcId);
                ParameterBag_.AddNewParameter("_islem_id", RequestTransaction.IslemId);
                ParameterBag_.AddNewParameter("_islem_tipi", RequestTransaction.IslemTipi);

                var Result = DataExecuter.ExecuteSpReader("fun_ralsarel_tbl_fis_insert", ParameterBag_);

                // With no result the success flag is left untouched and InsertedId stays null.
                if (Result.HasValue)
                {
                    ResponseData.IsTransactionSuccess = true;
                    // The first column of the first row is taken as the new id; a DBNull or
                    // non-numeric value makes Convert.ToInt32 throw, which ends in the catch
                    // below.
                    ResponseData.InsertedId = Convert.ToInt32(Result.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the caller gets a failed response instead of an
                // exception.
                Logger.Error("Error while executing ", ex);
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    public class FisInsertRequest : BaseBusinessRequest
    {
        public int FisNo { get; set; }
        public int ZNo { get; set; }
        public DateTime FisTarihi { get; set; }
        public int FisTuru { get; set; }
        public int OkcId { get; set; }
        public int IslemId { get; set; }
        public int IslemTipi { get; set; }
    }

    public class FisInsertResponse : BaseBusinessResponse
    {
        public int? InsertedId { get; set; }
    }

    /// <summary>
    /// Sends a device id and status to fun_okc_status_update and returns the id from the first
    /// cell.
    /// </summary>
    public class OKCStatusUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCStatusUpdateRequest RequestTransaction = RequestMessage as OKCStatusUpdateRequest;

            OKCStatusUpdateResponse ResponseData = new OKCStatusUpdateResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                var ParameterBag_ = new ParameterBag();
                ParameterBag_.AddNewParameter("_okc_id", RequestTransaction.okc_id);
                ParameterBag_.AddNewParameter("_Status", RequestTransaction.status);

                var Result = DataExecuter.ExecuteSpReader("fun_okc_status_update", ParameterBag_);
                // Success starts false so that an empty result is reported explicitly as a
                // failure.
                ResponseData.IsTransactionSuccess = false;
                if (Result.HasValue)
                {
                    ResponseData.IsTransactionSuccess = true;
                    ResponseData.id = Convert.ToInt32(Result.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception)
            {
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Saves one device, PC name and order number entry through fun_okc_pc_order_list_save and
    /// returns the reported id.
    /// </summary>
    public class OKCPcOrderListSaveTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCPcOrderListSaveRequest RequestTransaction = RequestMessage as OKCPcOrderListSaveRequest;

            OKCPcOrderListSaveResponse ResponseData = new OKCPcOrderListSaveResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                var ParameterBag_ = new ParameterBag();
                ParameterBag_.AddNewParameter("_okc_id", RequestTransaction.okc_id);
                ParameterBag_.AddNewParameter("_pc_name", RequestTransaction.pc_name);
                ParameterBag_.AddNewParameter("_order_no", RequestTransaction.order_no);

                var Result = DataExecuter.ExecuteSpReader("fun_okc_pc_order_list_save", ParameterBag_);
                ResponseData.IsTransactionSuccess = false;
                if (Result.HasValue)
                {
                    ResponseData.IsTransactionSuccess = true;
                    ResponseData.id = Convert.ToInt32(Result.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception)
            {
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Removes the order entries for one PC name; only success is reported and no id is read back.
    /// </summary>
    public class OKCPcOrderListDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCPcOrderListDeleteRequest RequestTransaction = RequestMessage as OKCPcOrderListDeleteRequest;

            OKCPcOrderListDeleteResponse ResponseData = new OKCPcOrderListDeleteResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                var ParameterBag_ = new ParameterBag();
                ParameterBag_.AddNewParameter("_pc_name", RequestTransaction.pc_name);

                var Result = DataExecuter.ExecuteSpReader("fun_okc_pc_order_list_delete", ParameterBag_);
                // Any non-empty result counts as success; the returned rows are not inspected.
                ResponseData.IsTransactionSuccess = false;
                if (Result.HasValue)
                {
                    ResponseData.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Inserts or updates a device record through fun_okc_list_save and returns the id from the
    /// first cell.
    /// </summary>
    public class OKCListSaveTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCListSaveRequest RequestTransaction = RequestMessage as OKCListSaveRequest;

            OKCListSaveResponse ResponseData = new OKCListSaveResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                // The keys are sent exactly as written, including _conected_pc_name, and are bound
                // by name to the function's arguments.
                var ParameterBag_ = new ParameterBag();
                ParameterBag_.AddNewParameter("_id", RequestTransaction.id);
                ParameterBag_.AddNewParameter("_okc_name", RequestTransaction.okc_name);
                ParameterBag_.AddNewParameter("_conected_pc_name", RequestTransaction.connected_pc_name);
                ParameterBag_.AddNewParameter("_shared", RequestTransaction.shared);
                ParameterBag_.AddNewParameter("_active", RequestTransaction.active);
                ParameterBag_.AddNewParameter("_okc_setting", RequestTransaction.okc_setting);
                ParameterBag_.AddNewParameter("_okc_types_id", RequestTransaction.okc_types_id);
                ParameterBag_.AddNewParameter("_deleted", RequestTransaction.deleted);

                var Result = DataExecuter.ExecuteSpReader("fun_okc_list_save", ParameterBag_);
                ResponseData.IsTransactionSuccess = false;
                if (Result.HasValue)
                {
                    ResponseData.IsTransactionSuccess = true;
                    ResponseData.id = Convert.ToInt32(Result.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception)
            {
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Reads the order list for one PC name into ralsarel_view_okc_order_list rows.
    /// </summary>
    public class OKCPcOrderListTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCPcOrderListSelectRequest RequestTransaction = RequestMessage as OKCPcOrderListSelectRequest;

            OKCPcOrderListSelectResponse ResponseData = new OKCPcOrderListSelectResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                var ParameterBag_ = new ParameterBag();

                ParameterBag_.AddNewParameter("_pc_name", RequestTransaction.pc_name);

                var Result = DataExecuter.ExecuteSpReader("fun_okc_pc_order_list_select", ParameterBag_);

                ResponseData.IsTransactionSuccess = true;

                // An empty result yields an empty array rather than null, so callers can iterate
                // ResultList without a null check.
                if (Result.HasValue)
                {
                    ResponseData.ResultList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_okc_order_list>(Result.FirstTable);
                }
                else
                {
                    ResponseData.ResultList = new List<ralsarel_view_okc_order_list>().ToArray();
                }

                ResponseData.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Asks fun_okc_delete_control whether a device id passes its check and returns that answer as
    /// a bool.
    /// </summary>
    public class OKCDeleteControlTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCDeleteControlRequest RequestTransaction = RequestMessage as OKCDeleteControlRequest;

            OKCDeleteControlResponse ResponseData = new OKCDeleteControlResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                var ParameterBag_ = new ParameterBag();

                ParameterBag_.AddNewParameter("_id", RequestTransaction.id);

                var Result = DataExecuter.ExecuteSpReader("fun_okc_delete_control", ParameterBag_);

                ResponseData.IsTransactionSuccess = true;

                if (Result.HasValue)
                {
                    // The first cell is cast straight to bool; a null or non-boolean value throws
                    // and the response reports failure.
                    ResponseData.Result = (bool)Result.FirstTable.Rows[0].ItemArray[0];
                }
                else
                {
                    // No row is treated as a negative answer, yet the call still counts as
                    // successful.
                    ResponseData.Result = false;
                }

                ResponseData.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Lists every device model; the request message is ignored and the function gets no
    /// parameters.
    /// </summary>
    public class OKCDeviceModelListAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The logger is created once per class and named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly RALSAREL.Common.Objects.Logs.RalsarelLogger log = RALSAREL.Common.Objects.Logs.RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCDeviceModelListSelectResponse ResponseData = new OKCDeviceModelListSelectResponse();

            var DataExecuter = Build.GetCommandExecuter(true);
            try
            {
                var ParameterBag_ = new ParameterBag();
                var Result = DataExecuter.ExecuteSpReader("fun_okc_device_model_document_selectall", ParameterBag_);
                ResponseData.IsTransactionSuccess = true;

                if (Result.HasValue)
                {
                    // The mapped array is turned into a List because DeviceModelList is a list.
                    ResponseData.DeviceModelList = MappingHelper.MapMultipleObjectToArray<OKCDeviceModelInfo>(Result.FirstTable).ToList();
                }
                else
                {
                    // An empty list instead of null when the function returns nothing.
                    ResponseData.DeviceModelList = new List<OKCDeviceModelInfo>();
                }
            }
            catch (Exception ex)
            {
                ResponseData.IsTransactionSuccess = false;
                log.Error("[OKCDeviceModelsListAllTransaction] tüm cihaz ve model bilgileri sorgulanırken bir hata ile karşılaşıldı. ", ex);
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Filters device types by id, brand, active flag, maximum device count and device type, and
    /// returns ralsarel_tbl_okc_types rows.
    /// </summary>
    public class OKCTypesListTransaction : BaseBusinessTransaction
    {
        private static readonly RALSAREL.Common.Objects.Logs.RalsarelLogger log = RALSAREL.Common.Objects.Logs.RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCTypesListSelectRequest RequestTransaction = RequestMessage as OKCTypesListSelectRequest;

            OKCTypesListSelectResponse ResponseData = new OKCTypesListSelectResponse();

            var DataExecuter = Build.GetCommandExecuter(true);
            try
            {
                var ParameterBag_ = new ParameterBag();

                ParameterBag_.AddNewParameter("_id", RequestTransaction.id);
                ParameterBag_.AddNewParameter("_device_mark", RequestTransaction.device_mark);
                ParameterBag_.AddNewParameter("_device_active", RequestTransaction.device_active);
                ParameterBag_.AddNewParameter("_max_device_count", RequestTransaction.max_device_count);
                ParameterBag_.AddNewParameter("_device_type", RequestTransaction.device_type);

                var Result = DataExecuter.ExecuteSpReader("fun_okc_types_list_select", ParameterBag_);

                ResponseData.IsTransactionSuccess = true;

                if (Result.HasValue)
                {
                    ResponseData.ResultList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_okc_types>(Result.FirstTable);
                }
                else
                {
                    ResponseData.ResultList = new List<ralsarel_tbl_okc_types>().ToArray();
                }
            }
            catch (Exception ex)
            {
                // Failure is both flagged and logged with the class name prefix so it can be found
                // in the log.
                ResponseData.IsTransactionSuccess = false;
                log.Error("[OKCTypesListTransaction] cihaz bilgileri filtrelenirken bir hata ile karşılaşıldı.", ex);
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Filters the device list by the request fields and returns ralsarel_view_okc_list rows, or an
    /// empty array when nothing matches.
    /// </summary>
    public class OKCListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            OKCListSelectRequest RequestTransaction = RequestMessage as OKCListSelectRequest;

            OKCListSelectResponse ResponseData = new OKCListSelectResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                var ParameterBag_ = new ParameterBag();

                ParameterBag_.AddNewParameter("_id", RequestTransaction.id);
                ParameterBag_.AddNewParameter("_okc_name", RequestTransaction.okc_name);
                ParameterBag_.AddNewParameter("_connected_pc_name", RequestTransaction.connected_pc_name);
                ParameterBag_.AddNewParameter("_shared", RequestTransaction.shared);
                ParameterBag_.AddNewParameter("_active", RequestTransaction.active);
                ParameterBag_.AddNewParameter("_status", RequestTransaction.status);
                ParameterBag_.AddNewParameter("_deleted", RequestTransaction.deleted);
                ParameterBag_.AddNewParameter("_okc_types_id", RequestTransaction.okc_types_id);

                var Result = DataExecuter.ExecuteSpReader("fun_okc_list_select", ParameterBag_);

                ResponseData.IsTransactionSuccess = true;

                if (Result.HasValue)
                {
                    ResponseData.ResultList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_okc_list>(Result.FirstTable);
                }
                else
                {
                    ResponseData.ResultList = new List<ralsarel_view_okc_list>().ToArray();
                }

                ResponseData.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Queues one device operation as a row in ralsarel_tbl_okc_operation and waits for that row to
    /// reach a finished state, then returns its response text.
    /// </summary>
    public class OkcOperationCallTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Polling budget: 750 counted reads with a 200 ms sleep between them gives roughly 150
        /// seconds of waiting plus query time.
        /// </summary>
        private const int Counter = 750;
        private const int WaitDBCheck = 200;

        /// <summary>
        /// Run before each insert; it removes this device's rows whose state is anything other than
        /// 0, -1 or 1, so unfinished rows and rows kept in state -1 stay.
        /// </summary>
        private const string CommandDeleteCompletedOperation = "DELETE FROM ralsarel_tbl_okc_operation WHERE state NOT IN ('0','-1','1') AND device_id = {0};";
        /// <summary>
        /// Text values are quoted literals and device_id is inserted bare; RETURNING id puts the
        /// new row id in the first cell of the result.
        /// </summary>
        private const string CommandInsertOperation = "INSERT INTO ralsarel_tbl_okc_operation (operation, request, response, state, device_id) VALUES ('{0}','{1}','{2}','{3}',{4}) RETURNING id;";
        private const string CommandSelectById = "SELECT * FROM ralsarel_tbl_okc_operation WHERE id = {0};";
        private const string CommandDeleteById = "DELETE FROM ralsarel_tbl_okc_operation WHERE id = {0};";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var Request = RequestMessage as OkcOperationCallRequest;

            return CallOkcOperation(Request);
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted literal, for example
        /// O'Neil becomes O''Neil; null stays null, which String.Format writes as an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(object Value)
        {
            return Value == null ? null : Value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Runs one insert and poll cycle; the cycle calls itself again when the queued row
        /// disappears before it finishes.
        /// </summary>
        private OkcOperationCallResponse CallOkcOperation(OkcOperationCallRequest Request)
        {
            var Item = Request.Item;
            var Response = new OkcOperationCallResponse();
            Response.OperationResponse = Item;
            var RecallMechanism = false;

            try
            {
                var Transaction = Build.GetCommandExecuter(true);

                // Cleanup and insert are joined into one command text and sent in a single call,
                // with the delete running first.
                var CommandText = String.Format(CommandDeleteCompletedOperation, Item.device_id)
                    + String.Format(CommandInsertOperation, EscapeSqlLiteral(Item.operation), EscapeSqlLiteral(Item.request), EscapeSqlLiteral(Item.response), EscapeSqlLiteral(Item.state), Item.device_id);

                var Result = Transaction.ExecuteReaderCommand(CommandText);

                if (Result.HasValue)
                {
                    int Data;
                    // If the id cannot be parsed, Data stays 0 and the polling reads row id 0.
                    int.TryParse(Result.FirstTable.Rows[0][0].ToString(), out Data);

                    var IsCallBackStateDetected = false;

                    var CounterValue = 0;

                    // The loop ends on a finished state, when the row vanishes (break), or when
                    // the counted reads reach the budget.
                    while (!IsCallBackStateDetected && CounterValue < Counter)
                    {
                        try //Transaction explicit Mode ile çalıştığından ve nesnelerin bloklanmasına sebep olduğundan, queryden dönen titreme mesajında kaydın silindiği durumda doğru şekilde ele alınamamaktadır. Bunun için try catch ile bir kontrol yapılmıştır.
                        {
                            var Result_2 = Transaction.ExecuteReaderCommand(string.Format(CommandSelectById, Data), true);
                            if (Result_2.HasValue)
                            {
                                var StateData = 0;
                                int.TryParse(Result_2.FirstTable.Rows[0]["state"].ToString(), out StateData);
                                // Only state 2 or -1 ends the wait; any other value, such as 0 or
                                // 1, keeps the loop polling.
                                IsCallBackStateDetected = ((StateData == 2) || (StateData == -1));
                                if (IsCallBackStateDetected)
                                {
                                    Response.OperationResponse.response = Result_2.FirstTable.Rows[0]["response"].ToString();

                                    // A state 2 row is always deleted; a state -1 row is deleted
                                    // only when DeleteAfterErrorState is set, and otherwise it
                                    // also survives the next cleanup because -1 is excluded there.
                                    if ((StateData == 2) || ((Request.DeleteAfterErrorState) && (StateData == -1)))
                                    {
                                        Transaction.ExecuteCommandNonReader(String.Format(CommandDeleteById, Data));
                                    }

                                    // Success is reported for both state 2 and state -1, so the
                                    // caller has to read the response text to tell them apart.
                                    Response.IsTransactionSuccess = true;
                                }
                                // Each successful read counts toward the budget, including the
                                // read that ends the loop.
                                CounterValue++;
                            }
                            else
                            {
                                // A missing row triggers a resend once the loop has exited; each
                                // resend is a fresh call with its own 750-read budget.
                                RecallMechanism = true;
                                Logger.Warn("Yazarkasa uygulaması yeniden başladığı için işlem kaydı silindi. İşlem tekrar gönderilecek...");
                                break;
                            }
                            // The sleep is skipped once a finished state is seen, so a completed
                            // operation returns without an extra 200 ms delay.
                            if (!IsCallBackStateDetected)
                            {
                                Thread.Sleep(WaitDBCheck);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed read also uses up one step of the budget and waits, so a
                            // database that stays unreachable ends in the timeout branch after 750
                            // tries.
                            Logger.Error("Yazarkasa işlem bulunamadı, Sunucu erişiminde sorun bulunuyorsa düzeltilmeli ya da sunucuda ki uyku durumu kontrol edilmeli.", ex);
                            CounterValue++;
                            Thread.Sleep(WaitDBCheck);
                        }

                    }

                    // On timeout the pending row is deleted and IsTimeout is set;
                    // IsTransactionSuccess is not changed here.
                    if (CounterValue >= Counter)
                    {
                        Transaction.ExecuteCommandNonReader(String.Format(CommandDeleteById, Data));
                        Response.IsTimeout = true;
                        Response.ErrorMessageText = "Yazarkasadan cevap gelmediği için zaman aşımına uğradı. Cihazın takılı ve satış ekranında olduğunu kontrol ediniz.";
                    }
                }

                // The recursive call builds a new response, which replaces the one built in this
                // call.
                if (RecallMechanism)
                {
                    Response = CallOkcOperation(Request);
                }
            }
            catch (Exception ex)
            {
                // This catch covers the initial insert and the deletes that run outside the inner
                // try.
                Response.IsTransactionSuccess = false;
                Logger.Error("Transaction hatası:", ex);
            }

            return Response;
        }

    }

    /// <summary>
    /// Loads settings rows for the requested device type and deserializes the settings text of rows
    /// whose yazarkasa_turu is 3 into IngenicoSettings.
    /// </summary>
    public class YazarkasaSettingTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            YazarkasaSettingsRequest RequestTransaction = RequestMessage as YazarkasaSettingsRequest;

            YazarkasaSettingsResponse ResponseData = new YazarkasaSettingsResponse();

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                var ParameterBag_ = new ParameterBag();

                ParameterBag_.AddNewParameter("_yazarkasa_turu", RequestTransaction.YazarkasaTip);

                var Result = DataExecuter.ExecuteSpReader("fun_yazarkasa_bilgi_getir", ParameterBag_);

                if (Result.HasValue)
                {
                    var SettingsCollection = MappingHelper.MapMultipleObjectToCollection<ralsarel_sys_yazarkasa_settings>(Result.FirstTable);

                    foreach (var item in SettingsCollection)
                    {
                        // Rows of any other type are skipped; if several rows have type 3, the
                        // last one read wins.
                        if (item.yazarkasa_turu == 3)
                        {
                            var Settings = GenericSerializeHelper.DeserializeObjectFromString<IngenicoSetupSettings>(item.yazarkasa_ayarlar);
                            ResponseData.IngenicoSettings = Settings;
                        }
                    }
                }
                // Success is set even when there were no rows or no type 3 row, in which case
                // IngenicoSettings keeps its default.
                ResponseData.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }

    /// <summary>
    /// Runs the caller's command text, takes the first cell as a row id in ingenico_queue_list, and
    /// polls that row until its processed column is true.
    /// </summary>
    public class IngenicoFunctionCallTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            IngenicoFunctionCallRequest RequestTransaction = RequestMessage as IngenicoFunctionCallRequest;

            IngenicoFunctionCallResponse ResponseData = new IngenicoFunctionCallResponse();
            // -2 is what the caller gets whenever no processed row is read, for example after the
            // poll limit or after an error.
            ResponseData.Result = -2;

            var DataExecuter = Build.GetCommandExecuter(true);

            try
            {
                // RequestCommand is run exactly as given; it is expected to return the queue row
                // id in its first cell.
                var Result = DataExecuter.ExecuteReaderCommand(RequestTransaction.RequestCommand);

                if (Result.HasValue)
                {
                    int Data;
                    int.TryParse(Result.FirstTable.Rows[0][0].ToString(), out Data);

                    var Processed = false;
                    // Counts polls toward the limit of 300; it is a local variable unrelated to
                    // the constant in the class above.
                    var Counter = 0;

                    while (!Processed && Counter < 300) // 60 Saniye
                    {
                        //Transaction explicit mode olduğundan bloklamaya neden olmaktadır. Basit bir select sorgusu ile bu engellenmeye çalışılmıştır.
                        var Command = string.Format("SELECT * FROM ingenico_queue_list WHERE id = {0};", Data);
                        var Result_2 = DataExecuter.ExecuteReaderCommand(Command);
                        if (Result_2.HasValue)
                        {
                            // Only text that bool.TryParse accepts, such as True or false, is
                            // understood; any other value leaves Processed false and polling goes
                            // on.
                            bool.TryParse(Result_2.FirstTable.Rows[0]["processed"].ToString(), out Processed);
                            if (Processed)
                            {
                                int ResultInt = 0;
                                int.TryParse(Result_2.FirstTable.Rows[0]["result"].ToString(), out ResultInt);

                                ResponseData.Result = ResultInt;
                                ResponseData.ResultData = Result_2.FirstTable.Rows[0]["response_data"].ToString();
                                ResponseData.ResultData1 = Result_2.FirstTable.Rows[0]["response_data_1"].ToString();
                                ResponseData.ResultData2 = Result_2.FirstTable.Rows[0]["response_data_2"].ToString();
                                ResponseData.ResultData3 = Result_2.FirstTable.Rows[0]["response_data_3"].ToString();

                                // The queue row is deleted once its result has been copied, so it
                                // is read only once.
                                Command = string.Format("DELETE FROM ingenico_queue_list WHERE id = {0};", Data);
                                DataExecuter.ExecuteCommandNonReader(Command);

                            }

                            // The limit grows only when the row's second column is not
                            // GMP_StartPairingInit and RestartCounter is false; otherwise polling
                            // has no limit and runs until the row is processed.
                            if (Result_2.FirstTable.Rows[0][1].ToString() != "GMP_StartPairingInit" && !RequestTransaction.RestartCounter)
                            {
                                Counter++;
                            }
                        }
                        else
                        {
                            // A missing row still counts, so a row that never appears ends polling
                            // after 300 tries with Result still -2.
                            Counter++;
                        }

                        // The sleep is skipped after a processed read, so the loop exits at once.
                        if (!Processed)
                        {
                            Thread.Sleep(200); //Bir senkronizasyon sağlanamamaktadır. db_id çakışmaları yaşanabilmektedir.
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Only this path sets IsTransactionSuccess; the normal path leaves it untouched
                // and reports through Result.
                ResponseData.IsTransactionSuccess = false;
            }

            return ResponseData;
        }
    }
}
