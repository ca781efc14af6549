/*
 * Inserts a campaign together with its dependent rows, one step after another. For a campaign
 * built on a selected product group, it first creates the group, links each campaign product to it
 * and stores the new group id on the item. It then inserts the campaign row and reads the new id
 * from the first cell of the result. That id is passed to nested promotion-product and
 * pool-product insert transactions. An exception at any step is logged and turns the response into
 * a failure. logObject is set only when every step has finished, so GenerateLogObject writes an
 * entry only for a completed insert.
 */
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Kampanya;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Kampanya;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Kampanya;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;

using static RALSAREL.Common.Objects.Kampanya.Kampanya;

namespace RALSAREL.Business.Transactions.Kampanya
{
    /// <summary>
    /// Kampanya Insert Transaction
    /// </summary>
    public class KampanyaInsertTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// Logger for this type. It is used only in the catch block of ExecuteTransaction.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Transaction Authentication Info

        /// <summary>
        /// Transaction Function Type
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Kampanya;
            }
        }

        /// <summary>
        /// Transaction Operation Type
        /// </summary>
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Add;
            }
        }

        #endregion

        /// <summary>
        /// Holds the inserted campaign, with its new id, only after the whole insert succeeds. It
        /// stays null otherwise.
        /// </summary>
        private RALSAREL.Common.Objects.Kampanya.Kampanya logObject = null;


        /// <summary>
        /// Transaction Execute Method
        /// </summary>
        /// <param name="requestMessage">Kampanya tablosu Insert request nesnesi, insert edilecek nesne <see cref="Common.Objects.DataBaseTypes.ralsarel_tbl_kampanya"/> tipindedir.</param>
        /// <returns>BaseBusinessResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest todo = RequestMessage as ObjectInsertRequest;

            ObjectInsertResponse response = new ObjectInsertResponse();
            // The request must carry a Kampanya, not the ralsarel_tbl_kampanya named in the doc
            // comment; otherwise insertItem is null and the try block reports failure.
            RALSAREL.Common.Objects.Kampanya.Kampanya insertItem = todo.InsertItem as RALSAREL.Common.Objects.Kampanya.Kampanya;
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // Only SeciliUrunGrup creates a new product group here. For every other source,
                // urun_grup_id keeps whatever value the caller set on the item.
                if (insertItem.KampanyaUrunKaynak == KampanyaUrunKaynakEnum.SeciliUrunGrup)
                {
                    ParameterBag parametersGrup = new ParameterBag();
                    // The new group is named after the campaign's name.
                    parametersGrup.AddNewParameter("_grup_adi", insertItem.adi);
                    Data.DBExecuter.DBBases.ResultBag resultGrup = commandExecuter.ExecuteSpReader("fun_kampanya_insert_kampanya_urun_grup", parametersGrup);
                    // If the group function returns no rows, no group id is assigned and no
                    // products are linked. The campaign insert below still runs with the item's
                    // existing urun_grup_id.
                    if (resultGrup.HasValue)
                    {
                        // The first column of the first row is read as the new group id, and it is
                        // later sent as _urun_grup_id for the campaign row.
                        insertItem.urun_grup_id = Convert.ToInt32(resultGrup.FirstTable.Rows[0][0]);
                        // Each entry in KampanyaUrunleri is linked to the group with its own
                        // database call. If the same urun_id appears twice, the call is made
                        // twice.
                        foreach (var item in insertItem.KampanyaUrunleri)
                        {
                            ParameterBag parametersGrupUrun = new ParameterBag();
                            parametersGrupUrun.AddNewParameter("_kampanya_urun_grup_id", insertItem.urun_grup_id);
                            parametersGrupUrun.AddNewParameter("_urun_id", item.urun_id);
                            commandExecuter.ExecuteSpReader("fun_kampanya_insert_kampanya_urunleri", parametersGrupUrun);
                        }
                    }

                }

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_adi", insertItem.adi);
                parameters.AddNewParameter("_asgari_adet", insertItem.asgari_adet);
                parameters.AddNewParameter("_iskonto_oran", insertItem.iskonto_oran);
                // Maps the source enum onto the nullable flag stored with the campaign: SinifUrun
                // gives true, HepsiUrun and SeciliUrunGrup give false, and None gives null. Any
                // other value adds no _kampanya_urun_kaynak parameter.
                // KampanyaSelectByIdTransaction maps false back to HepsiUrun, so a SeciliUrunGrup
                // campaign is read back as HepsiUrun.
                switch (insertItem.KampanyaUrunKaynak)
                {
                    case KampanyaUrunKaynakEnum.SinifUrun:
                        parameters.AddNewParameter("_kampanya_urun_kaynak", true);
                        break;
                    case KampanyaUrunKaynakEnum.HepsiUrun:
                    case KampanyaUrunKaynakEnum.SeciliUrunGrup:
                        parameters.AddNewParameter("_kampanya_urun_kaynak", false);
                        break;
                    case KampanyaUrunKaynakEnum.None:
                        parameters.AddNewParameter("_kampanya_urun_kaynak", null);
                        break;
                }

                parameters.AddNewParameter("_urun_grup_id", insertItem.urun_grup_id);
                parameters.AddNewParameter("_asgari_tutar", insertItem.asgari_tutar);
                parameters.AddNewParameter("_iskonto_tutar", insertItem.iskonto_tutar);
                parameters.AddNewParameter("_toplam_adet", insertItem.toplam_adet);
                parameters.AddNewParameter("_toplam_tutar", insertItem.toplam_tutar);
                parameters.AddNewParameter("_baslangic_tarihi", insertItem.baslangic_tarihi);
                parameters.AddNewParameter("_bitis_tarihi", insertItem.bitis_tarihi);
                parameters.AddNewParameter("_bitis_tarihi_varmi", insertItem.bitis_tarihi_varmi);
                // A new campaign always starts with zero current quantity and zero current amount,
                // whatever the item carries.
                parameters.AddNewParameter("_mevcut_adet", 0);
                parameters.AddNewParameter("_mevcut_tutar", 0);
                parameters.AddNewParameter("_kampanya_notu", insertItem.kampanya_notu);
                parameters.AddNewParameter("_kampanya_tip", insertItem.Tip);
                parameters.AddNewParameter("_puan_oran", insertItem.puan_oran);
                parameters.AddNewParameter("_puan_tutar", insertItem.puan_tutar);
                parameters.AddNewParameter("_kampanya_fiyatgor_notu", insertItem.kampanya_fiyatgor_notu);
                
                var result = commandExecuter.ExecuteSpReader("fun_kampanya_insert", parameters);

                // The new campaign id is the first cell of the first row. The result is not
                // checked with HasValue here, so an empty result throws and is reported as a
                // failure.
                insertItem.id = Convert.ToInt32(result.FirstTable.Rows[0][0]);

                // Each promotion product is inserted by its own nested transaction, which receives
                // the new campaign id and the caller's header.
                foreach (var item in insertItem.PromosyonUrunleri)
                {
                    PromotionProductInsertTransaction transaction = new PromotionProductInsertTransaction();
                    PromotionProductInsertRequest request = new PromotionProductInsertRequest()
                    {
                        InsertItem = item,
                        KampanyaId = insertItem.id,
                        Header = RequestMessage.Header
                    };
                    // The nested response is not examined, so a failed promotion insert does not
                    // change this transaction's result.
                    transaction.ExecuteTransaction(request);
                }

                // Each pool product is inserted through KampanyaHavuzUrunInsertTransaction, with
                // only the new campaign id and the product's urun_id set on the request. Its
                // response is not examined either.
                foreach(var item in  insertItem.KampanyaHavuzUrunleri)
                {
                    var KampanyaHavuzRequest = new KampanyaHavuzUrunInsertRequest();
                    KampanyaHavuzRequest.KampanyaId = insertItem.id;
                    KampanyaHavuzRequest.KampanyaHavuzUrunId = item.urun_id;
                    KampanyaHavuzUrunInsertTransaction kampanyaHavuzUrunInsert = new KampanyaHavuzUrunInsertTransaction();
                    kampanyaHavuzUrunInsert.ExecuteTransaction(KampanyaHavuzRequest);
                }

                response.IsTransactionSuccess = true;
                // The returned item carries the new id and, for a selected-group campaign, the new
                // urun_grup_id.
                response.InsertedItem = insertItem;
                logObject = insertItem;
            }
            catch (Exception exp)
            {
                response.IsTransactionSuccess = false;
                // The exception is logged here. The response itself carries only the failure flag.
                log.Error("[KampanyaInsertTransaction] kampanya kaydetme sırasında bir hata ile karşılaşıldı.", exp);
            }

            return response;
        }

        /// <summary>
        /// Generates Log Object
        /// </summary>
        protected override void GenerateLogObject()
        {
            // The list is rebuilt on every call, and an entry is added only when
            // ExecuteTransaction completed successfully.
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                //Aciklama
                string aciklama = logObject.adi + " Eklendi";

                //Log objesi olusturuluyor
                ralsarel_tbl_user_log userLog = new ralsarel_tbl_user_log();
                userLog.aciklama = aciklama;
                userLog.log_date = DateTime.Now;
                userLog.log_time = DateTime.Now;
                userLog.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.KampanyaEkleme;
                // target_id is the campaign id read back after the insert.
                userLog.target_id = logObject.id;
                userLog.obj_name = logObject.adi;
                userLog.other = "Kampanya Ekle";
                userLog.transaction_name = "KampanyaInsertTransaction";
                TransactionLogs.Add(userLog);
            }
        }
    }
}
