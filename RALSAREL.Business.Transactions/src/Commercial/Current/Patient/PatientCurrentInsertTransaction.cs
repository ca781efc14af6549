/*
 * Inserts a patient record through fun_cari_hasta_insert and, on success, records a user-log
 * entry. The birth date is normalised and tckn is trimmed before the insert parameters are built
 * from the item. The id returned in the first cell of the result is written back onto the item.
 * The inserted item is kept in logObject, and GenerateLogObject turns it into a
 * ralsarel_tbl_user_log entry when post operations run.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.CommonMessages;
    using RALSAREL.Common.Constants.Enums;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Common.Objects.Logs;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBBases;
    using RALSAREL.Data.DBExecuter.DBHelpers;

    /// <summary>
    /// The patient current insert transaction.
    /// </summary>
    public class PatientCurrentInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// logObject is set only after an insert returns a non-zero id. GenerateLogObject reads it,
        /// so it stays null, and no log entry is added, for failed or skipped inserts.
        /// </summary>
        private ralsarel_tbl_cari_hasta logObject;
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The execute transaction.
        /// </summary>
        /// <param name="RequestMessage">
        /// The request message.
        /// </param>
        /// <returns>
        /// The <see cref="BaseBusinessResponse"/>.
        /// </returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var req = RequestMessage as ObjectInsertRequest;
            var res = new ObjectInsertResponse();
            var iItem = req.InsertItem as ralsarel_tbl_cari_hasta;
            // This runs before the try block. A null request or an InsertItem that is not a
            // ralsarel_tbl_cari_hasta throws to the caller instead of producing an error response.
            iItem.dogum_tarihi = ConvertHelper.DateMinDateFixer(iItem.dogum_tarihi);
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // An insert is attempted when tckn is non-empty, or when adi + soyadi is
                // non-empty. For example, tckn null with adi and soyadi both null concatenates to
                // "", so the else branch is taken.
                if (!string.IsNullOrEmpty(iItem.tckn) || (string.IsNullOrEmpty(iItem.tckn) && !string.IsNullOrEmpty(iItem.adi + iItem.soyadi)))
                {
                    if (string.IsNullOrEmpty(iItem.tckn))
                    {
                        Log.Debug("{0} {1} adlı Hastanın TCKN bilgisi boş!! Mükerrer kayıt atılabilir.", iItem.adi, iItem.soyadi);
                    }

                    // Trimming happens after the emptiness check. A tckn of only spaces passes the
                    // check and is sent as "".
                    iItem.tckn = iItem.tckn?.Trim();

                    var pBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(iItem);

                    var result = executer.ExecuteSpReader("fun_cari_hasta_insert", pBag);
                    res.InsertedItem = iItem;

                    int val = 0;
                    // The first cell must parse as a non-zero int. For example, "57" sets id to 57
                    // and marks success. "0", an empty cell or non-numeric text leaves id
                    // unchanged and only writes an error log.
                    if (result.HasValue && result.FirstTable != null && int.TryParse(result.FirstTable.Rows[0][0].ToString(), out val) && val != 0)
                    {
                        (res.InsertedItem as ralsarel_tbl_cari_hasta).id = val;
                        res.IsTransactionSuccess = true;
                        logObject = res.InsertedItem as ralsarel_tbl_cari_hasta;

                        // Post operations run only when AllowTransactionLog is set, and only after
                        // logObject has been assigned.
                        if (AllowTransactionLog)
                        {
                            BaseBusinessTransaction.ExecutePostOperations(req, this, res);
                        }
                    }
                    else
                    {
                        Log.Error("Hasta kaydedilmesinde hata!Hasta kartı oluşturulurken mükerrer kayıt oluşturulmaya çalıştı.{0}", iItem.tckn);
                    }

                    res.IsTransactionSuccess = true;
                }
                else
                {
                    // When there is neither a tckn nor any name, nothing is written to the
                    // database. The caller gets success with an InsertedItem whose id is -1 as a
                    // marker.
                    res.IsTransactionSuccess = true;
                    res.InsertedItem = new ralsarel_tbl_cari_hasta
                    {
                        id = -1
                    };
                }
            }
            catch (Exception ex)
            {
                res.HasErrorMessage = true;
                res.IsTransactionSuccess = false;
                res.ErrorMessageText = ex.Message;
                Log.Error("Hasta kartı oluşturulurken hata oluştu.", ex);
            }

            return res;
        }

        /// <summary>
        /// TransactionLogs is always reset to a new list, so it holds at most one entry: the one
        /// built from logObject when logObject is set.
        /// </summary>
        protected override void GenerateLogObject()
        {
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                string aciklama = logObject.adi + " " + logObject.soyadi + " adlı hasta " + DateTime.Now.ToString() + " tarihinde eklendi";
                var log = new ralsarel_tbl_user_log();
                log.aciklama = aciklama;
                log.log_date = DateTime.Now;
                log.log_time = DateTime.Now;
                log.operation_type = (int)ProjectEnums.LogIslemTipleri.YeniHastaEkleme;
                log.target_id = logObject.id;
                log.obj_name = logObject.adi + " " + logObject.soyadi;
                log.other = "Yeni Hasta Ekle";
                log.transaction_name = "PatientCurrentInsertTransaction";
                TransactionLogs.Add(log);
                // A stack trace is written to the debug log when the logged patient has an empty
                // adi.
                if (string.IsNullOrEmpty(logObject.adi))
                {
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace();
                    Log.Debug(trace.ToString());
                }
            }
        }

    }
}
