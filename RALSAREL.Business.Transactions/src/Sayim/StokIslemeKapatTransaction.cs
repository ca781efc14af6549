/*
 * Closes stock processing for a product in two steps. First a SQL command built from the request
 * is run, and its first cell is read as a stock-processing id. Only when that id is positive is
 * the stock-processing stored function run with it. After that the request is kept in logObject,
 * which GenerateLogObject later turns into one user log entry.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class StokIslemeKapatTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Set only by a successful ExecuteTransaction; GenerateLogObject writes a log entry only
        /// when this is not null.
        /// </summary>
        private StokIslemeKapatRequest logObject;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as StokIslemeKapatRequest;
            var response = new StokIslemeKapatResponse();
            var db = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var query = CommandBuilderHelper.GenerateStokIslemeSql(request);

                var result = db.ExecuteReaderCommand(query, false);
                if (result.HasValue)
                {
                    // Starts at -1. TryParse writes 0 when the text does not parse, so both "no
                    // row" and "abc" fail the positive check, while "42" runs the stored function
                    // with id 42.
                    int id = -1;
                    // Guards against missing rows, an empty table and a null first cell before
                    // reading the id.
                    if(result.FirstTable.Rows != null  && result.FirstTable.Rows.Count>0 && result.FirstTable.Rows[0] != null && result.FirstTable.Rows[0][0] != null)
                    {
                        int.TryParse(result.FirstTable.Rows[0][0].ToString(), out id);
                    }

                    // No positive id means no stored-function call, no success flag and no log
                    // object.
                    if(id > 0)
                    {
                        ParameterBag paramBag = new ParameterBag();
                        paramBag.AddNewParameter("_stok_isleme_id", id);
                        db.ExecuteSpNonReader("fun_mustahzar_stok_isle", paramBag);

                        response.IsTransactionSuccess = true;

                        logObject = request;
                    }
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        protected override void GenerateLogObject()
        {
            // The list is reset on every call, so it stays empty when no stock processing
            // happened.
            TransactionLogs = new System.Collections.Generic.List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                int urunId = logObject.UrunId;

                string urunAdi = string.Empty;

                // An unknown product id leaves the name empty. For product "X" with StokMiktar 5,
                // the description becomes "X - 5 stok işleme".
                var urun = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunById(urunId);

                if (urun != null)
                {
                    urunAdi = urun.urun_adi;
                }

                var _log = new ralsarel_tbl_user_log();
                _log.aciklama = urunAdi + " - " + logObject.StokMiktar + " stok işleme";
                // Date and time come from two separate DateTime.Now reads.
                _log.log_date = DateTime.Now;
                _log.log_time = DateTime.Now;
                _log.obj_name = "Ürün= " + urunAdi;
                _log.operation_type = (int)AuthenticationOperationType.StokIslemeKapat;
                _log.transaction_name = typeof(StokIslemeKapatTransaction).Name;
                _log.other = "Ürün stok İşleme";
                _log.target_id = logObject.UrunId;
                _log.user_id = RALSAREL.Common.StaticData.User.UserId;

                this.TransactionLogs.Add(_log);
            }
        }
    }
}
