/*
 * Adds or updates a ralsarel_tbl_urun_siparis record through fun_urun_siparis_insert_update. When
 * that call returns data, it also records a user-log entry. ExecuteTransaction and
 * GenerateLogObject share state through the LogItem and InsertLog fields. The first sets them
 * after a call that produced a result, and the second reads them to build TransactionLogs. So
 * GenerateLogObject produces a log only when ExecuteTransaction has already run on the same
 * instance and returned rows.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Enums;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.CariSelect;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisInsertUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.UrunSiparisIslemleri;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }
        /// <summary>
        /// Holds the same object as the request's InsertItem, not a copy, so later changes to that
        /// object show up in the log text.
        /// </summary>
        private DataBaseTypes.ralsarel_tbl_urun_siparis LogItem;
        /// <summary>
        /// Set only in ExecuteTransaction and never cleared in this class. Once true, it stays true
        /// for later calls on the same instance.
        /// </summary>
        private bool InsertLog;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest RequestMetod = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse Response = new ObjectInsertResponse();
            DataBaseTypes.ralsarel_tbl_urun_siparis InsertItem = RequestMetod.InsertItem as DataBaseTypes.ralsarel_tbl_urun_siparis;
          
          
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // Assigned before Build so the parameters built from the item carry -1. Any
                // son_islem_tipi the caller set is overwritten, and the caller's object keeps -1
                // afterward.
                InsertItem.son_islem_tipi = -1;
                Data.DBExecuter.DBHelpers.ParameterBag parametreler = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<global::RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_urun_siparis>(InsertItem);
                Data.DBExecuter.DBBases.ResultBag resultbag = executer.ExecuteSpReader("fun_urun_siparis_insert_update", parametreler);


                Response.IsTransactionSuccess = true;
                Response.InsertedItem = InsertItem;

                // Without a result value the response still reports success, but InsertLog is left
                // as it was and no log entry is prepared.
                if (resultbag.HasValue)
                {
                    InsertLog = true;
                    LogItem = InsertItem;
            

                    Response.IsTransactionSuccess = true;

                }




            }
            catch (Exception)
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }


        /// <summary>
        /// Builds a single ralsarel_tbl_user_log entry into TransactionLogs, replacing any earlier
        /// list. When InsertLog is false, TransactionLogs is left untouched.
        /// </summary>
        protected override void GenerateLogObject()
        {
            if (InsertLog)
            {
                string aciklama = "";

                string UrunNot = string.Empty;


                if (LogItem.urun_id  != null)
                {
                  
                    // The second argument is passed as null. If no urun is returned, UrunNot stays
                    // empty and the description is still written.
                    DataBaseTypes.ralsarel_view_mustahzar_static_data urun = UrunlerSelector.UrunById(LogItem.urun_id, null);
                    if (urun != null)
                    {
                        UrunNot = urun.urun_adi;
                    }

                }

               

                // Example: urun_adi "ABC" yields "Urun Sepet Ekleme Adı : ABC  Kullanıcı İsteği",
                // with two spaces after the name.
                aciklama = "Urun Sepet Ekleme Adı : " + UrunNot + "  Kullanıcı İsteği";

                TransactionLogs = new System.Collections.Generic.List<DataBaseTypes.ralsarel_tbl_user_log>();
                DataBaseTypes.ralsarel_tbl_user_log log = new DataBaseTypes.ralsarel_tbl_user_log();
                log.aciklama = aciklama;
                // log_date and log_time come from two separate DateTime.Now reads, so they can
                // differ slightly.
                log.log_date = DateTime.Now;
                log.log_time = DateTime.Now;
                // The operation type (SepetEkleme) and target_id 0 are fixed for every basket-add log.
                log.operation_type = (int)ProjectEnums.LogIslemTipleri.SepetEkleme;
                log.obj_name = "";
                log.other = "";
                log.target_id = 0;
                // A fixed string, not derived from the type, so renaming the class does not change
                // it.
                log.transaction_name = "UrunSiparisInsertUpdateTransaction";
                TransactionLogs.Add(log);
            }
        }
    }
}
