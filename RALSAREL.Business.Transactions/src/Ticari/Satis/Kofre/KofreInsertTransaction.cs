/*
 * Saves a new kofre together with its product list. First it inserts the header record built from
 * KofreBilgi, which returns the new id. Then it inserts every product and quantity under that id
 * in one call. The record is kept in logObject only when both steps succeed. GenerateLogObject
 * reads logObject to produce a single "added" user log entry. Any exception is swallowed and
 * reported only as an unsuccessful response.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    public class KofreInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Shared between ExecuteTransaction and GenerateLogObject. It stays null unless the
        /// product insert reports a value, so no log entry is produced for a failed save.
        /// </summary>
        ralsarel_tbl_kofre_bilgi logObject;
        const string pUrunIdList = "_urun_id_list";
        const string pKofreId = "_kofre_id";

        /// <summary>
        /// Together with OperationType, this ties the transaction to the save operation on the
        /// Kofreler function.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Kofreler;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Kaydet;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            KofreInsertRequest req = RequestMessage as KofreInsertRequest;

            KofreInsertResponse resp = new KofreInsertResponse();


            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // Insert parameters are generated from the fields of the ralsarel_tbl_kofre_bilgi
                // object in the request.
                ParameterBag pInsertKofre = InsertParametersBuilder.Build<ralsarel_tbl_kofre_bilgi>(req.KofreBilgi);

                ResultBag selectResult = comExe.ExecuteSpReader("fun_kofre_bilgi_insert", pInsertKofre);

                if (selectResult.HasValue)
                {
                    int kofreId;
                    // The new id is read from the first cell of the first row. If that value does
                    // not parse, TryParse leaves kofreId at 0, which skips the product insert
                    // below and leaves the success flag at its default.
                    int.TryParse(selectResult.FirstTable.Rows[0][0].ToString(), out kofreId);

                    resp.KofreId = kofreId;

                    if (kofreId != 0)
                    {
                        ParameterBag pInsertAllRrelations = new ParameterBag();

                        // Ids and quantities are filled in the same loop, so index i in both lists
                        // describes the same product row.
                        List<int> _ids = new List<int>();
                        List<int> _adetler = new List<int>();


                        foreach (ralsarel_view_kofre_urun ralsarelKofre in req.KofreUrunList)
                        {
                            _ids.Add(ralsarelKofre.urun_id);
                            _adetler.Add(ralsarelKofre.urun_adet);
                        }

                        pInsertAllRrelations.AddNewParameter(pUrunIdList, _ids);
                        pInsertAllRrelations.AddNewParameter("_adet_list", _adetler);
                        pInsertAllRrelations.AddNewParameter(pKofreId, resp.KofreId);

                        if (comExe.ExecuteSpReader("fun_kofre_urun_insert", pInsertAllRrelations).HasValue)
                        {
                            resp.IsTransactionSuccess = true;
                            // The save is recorded for logging only after the product rows are
                            // stored as well.
                            logObject = req.KofreBilgi;
                        }
                        else
                        {
                            resp.IsTransactionSuccess = false;
                        }
                    }
                }
            }
            catch
            {
                resp.IsTransactionSuccess = false;
            }

            return resp;
        }

        protected override void GenerateLogObject()
        {
            // A new empty list is created on every call, so a failed save produces no entries
            // rather than stale ones.
            TransactionLogs = new List<ralsarel_tbl_user_log>();

            if (logObject != null)
            {
                string fullActionObj = logObject.kofre_adi + " Eklendi";
                ralsarel_tbl_user_log log_obj = new ralsarel_tbl_user_log();
                log_obj.aciklama = fullActionObj;
                log_obj.log_date = DateTime.Now;
                log_obj.log_time = DateTime.Now;
                log_obj.operation_type = (int)ProjectEnums.LogIslemTipleri.KofreEkleme;
                log_obj.target_id = logObject.id;
                log_obj.obj_name = logObject.kofre_adi;
                log_obj.other = "Kofre Ekleme";
                log_obj.transaction_name = "KofreInsertTransaction";
                TransactionLogs.Add(log_obj);
            }


        }
    }
}
