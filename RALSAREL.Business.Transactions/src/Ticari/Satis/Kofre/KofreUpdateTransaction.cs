/*
 * Updates a bundle's header and then its product list. The header from KofreBilgi goes to
 * fun_kofre_bilgi_update; only if that returns rows are the product ids and counts sent as two
 * parallel lists, with the bundle id, to fun_kofre_urun_update. Success requires rows from both
 * calls, and only then is logObject set, which GenerateLogObject turns into one user log entry. It
 * reports mobile_servicestock as its function type and delete as its operation type.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    public class KofreUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.mobile_servicestock;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.delete;
            }
        }

        /// <summary>
        /// Set only after both stored functions return rows; GenerateLogObject reads it to decide
        /// whether to write a log entry.
        /// </summary>
        ralsarel_tbl_kofre_bilgi logObject;

        private const string pUrunIdList = "_urun_id_list";
        private const string pKofreId = "_kofre_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KofreInsertRequest kofreInsertRequest = RequestMessage as KofreInsertRequest;
            KofreInsertResponse kofreInsertResponse = new KofreInsertResponse();
            var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var insertItem = kofreInsertRequest.KofreBilgi;
                // The insert-style parameter builder supplies the parameters for the header update
                // function.
                var insertKofreParameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(insertItem);
                var resultBag = iCommandExecuter.ExecuteSpReader("fun_kofre_bilgi_update", insertKofreParameters);

                // With no rows from the header update, the product step is skipped and
                // IsTransactionSuccess is not assigned on this path.
                if (resultBag.HasValue)
                {
                    // Kofre urlerini ekleyelim
                    var urunIdList = new List<int>();
                    // Both lists are filled in the same order, so position k in each describes one
                    // product; products 10×2 and 11×3 give [10, 11] and [2, 3].
                    var adetList = new List<int>();
                    foreach (var item in kofreInsertRequest.KofreUrunList)
                    {
                        urunIdList.Add(item.urun_id);
                        adetList.Add(item.urun_adet);
                    }

                    // ürünleri ekleyelim
                    var insertKofreUrunParameters = new ParameterBag();
                    insertKofreUrunParameters.AddNewParameter(pUrunIdList, urunIdList);
                    insertKofreUrunParameters.AddNewParameter("_adet_list", adetList);
                    // The bundle id comes from the request's KofreBilgi, not from the header
                    // update's result.
                    insertKofreUrunParameters.AddNewParameter(pKofreId, kofreInsertRequest.KofreBilgi.id);
                    var resultBagKofreUrun = iCommandExecuter.ExecuteSpReader("fun_kofre_urun_update", insertKofreUrunParameters);

                    // Rows from this second call are what mark the whole update as successful.
                    if (resultBagKofreUrun.HasValue)
                    {
                        kofreInsertResponse.IsTransactionSuccess = true;
                        logObject = kofreInsertRequest.KofreBilgi;
                    }
                    else
                    {
                        kofreInsertResponse.IsTransactionSuccess = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is discarded and logObject stays unset, so no log entry follows a
                // throw.
                kofreInsertResponse.IsTransactionSuccess = false;
            }

            return kofreInsertResponse;
        }

        /// <summary>
        /// Rebuilds TransactionLogs as a new list on every call, leaving it empty when logObject is
        /// null and otherwise adding one edit entry named after the bundle and targeting its id.
        /// </summary>
        protected override void GenerateLogObject()
        {
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                var aciklama = logObject.kofre_adi + " Düzenlendi";

                var userLog = new ralsarel_tbl_user_log();
                userLog.aciklama = aciklama;
                userLog.log_date = System.DateTime.Now;
                // DateTime.Now is read separately for date and time, so the two fields can differ
                // slightly.
                userLog.log_time = System.DateTime.Now;
                userLog.operation_type = (int)ProjectEnums.LogIslemTipleri.KofreDuzenleme;
                userLog.target_id = logObject.id;
                userLog.obj_name = logObject.kofre_adi;
                userLog.other = "Kofre Düzeneme";
                userLog.transaction_name = nameof(KofreUpdateTransaction);

                TransactionLogs.Add(userLog);
            }
        }
    }
}
