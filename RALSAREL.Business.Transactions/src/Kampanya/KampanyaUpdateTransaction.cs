/*
 * Updates a stored campaign from an ObjectUpdateRequest, replacing its product group, promotion
 * products and pool products along with its main fields. The existing campaign is loaded first,
 * and nothing is written unless it is found. For a Manuel source, a new product group is created
 * and filled. An old group under a false stored source flag is cleaned when the group changes or
 * the flag becomes true. The campaign row is then updated, and promotion and pool products are
 * each deleted and reinserted through their own transactions. On success the item is kept in
 * logObject so that GenerateLogObject, called after ExecuteTransaction, can build the user log
 * entry.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.Kampanya;
using RALSAREL.Common.Objects.Enums;
using System;
using RALSAREL.Common.BusinessMessages.Kampanya;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Business.Transactions.Kampanya;
using RALSAREL.Common.Objects.BusinessMessages.Kampanya;

namespace RALSAREL.Business.Transactions.Kampanya
{
    public class KampanyaUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// FunctionType and OperationType override the base class values, reporting this
        /// transaction as the Duzenle operation on KampanyaTanimlari.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.KampanyaTanimlari;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Duzenle;
            }
        }

        #region Fields
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the updated campaign between ExecuteTransaction and GenerateLogObject; it stays
        /// null unless the update path completed.
        /// </summary>
        private RALSAREL.Common.Objects.Kampanya.Kampanya logObject = null;

        #endregion Fields

        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse resp = new ObjectUpdateResponse();

            var item = request.UpdateItem as RALSAREL.Common.Objects.Kampanya.Kampanya;

            // The executer is created with useTransaction on and runs the group and campaign
            // stored functions called directly in this method.
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(useTransaction: true);

            try
            {

                // Kampanya Bilgileri Kaydediliyor. //

                // Öncelikle Eski Kampanyayı Alalım.
                KampanyaSelectByIdTransaction oldKampanyaTransaction = new KampanyaSelectByIdTransaction();
                // The stored campaign is read first because later steps compare its
                // kampanya_urun_kaynak and urun_grup_id with the incoming item and, for Paket,
                // reuse its stored flag.
                ObjectSelectByIdRequest oldKampanyaRequest = new ObjectSelectByIdRequest
                {
                    id = item.id
                };

                ObjectSelectByIdResponse oldKampanyaResponse = oldKampanyaTransaction.ExecuteTransaction(oldKampanyaRequest) as ObjectSelectByIdResponse;
                // If the campaign cannot be loaded, nothing is written and IsTransactionSuccess
                // stays at its initial value.
                if (oldKampanyaResponse.IsTransactionSuccess && oldKampanyaResponse.SelectedByIdItem != null)
                {

                    // Kampanya Urun Grup Kaydediliyor.
                    // Manuel kampanyada yeni grup ve ürünleri kaydedilmeli.
                    if (item.KampanyaUrunKaynak == RALSAREL.Common.Objects.Kampanya.Kampanya.KampanyaUrunKaynakEnum.Manuel)
                    {
                        // Each save of a Manuel campaign creates a fresh group named after the
                        // campaign instead of editing the existing group.
                        ParameterBag paramP = new ParameterBag();
                        paramP.AddNewParameter("_grup_adi", item.adi);

                        ResultBag ResultSetPromotion = executer.ExecuteSpReader("fun_kampanya_insert_kampanya_urun_grup", paramP);
                        if (ResultSetPromotion.HasValue)
                        {
                            // The new group id overwrites item.urun_grup_id before the cleanup
                            // check and the update, so both see the new id. If the insert returns
                            // nothing, the group id sent by the client is kept and no product rows
                            // are added.
                            item.urun_grup_id = Convert.ToInt32(ResultSetPromotion.FirstTable.Rows[0][0]);

                            foreach (var çItem in item.KampanyaUrunleri)
                            {
                                ParameterBag paramP2 = new ParameterBag();
                                // Every product in KampanyaUrunleri is linked to the new group,
                                // with one stored-function call per product.
                                paramP2.AddNewParameter("_kampanya_urun_grup_id", item.urun_grup_id);
                                paramP2.AddNewParameter("_urun_id", çItem.urun_id);
                                ResultBag b = executer.ExecuteSpReader("fun_kampanya_insert_kampanya_urunleri", paramP2);
                            }

                        }


                    }

                    // Eğer Kampanya Önceden Manuele Ise Grubun Altındaki Ürünleri Temizlemek Gerekmekte.
                    var oldKampanya = oldKampanyaResponse.SelectedByIdItem as RALSAREL.Common.Objects.Kampanya.Kampanya;

                    // A false stored flag is what the switch below writes for Stok and Manuel, so
                    // only a campaign saved with one of those sources has its old group considered
                    // for cleanup.
                    if (oldKampanya != null && oldKampanya.kampanya_urun_kaynak == false)
                    {

                        // Cleanup runs when the group id changed while the flag stays false, or
                        // when the new flag is true. For example, old group 12 and new group 15
                        // with both flags false cleans group 12, while old 12 and new 12 with both
                        // false cleans nothing.
                        if ((item.kampanya_urun_kaynak == false && oldKampanya.urun_grup_id != item.urun_grup_id) || item.kampanya_urun_kaynak == true)
                        {

                            // The caller's Header is passed along to the cleanup transaction.
                            ObjectDeleteRequest dr = new ObjectDeleteRequest
                            {
                                id = oldKampanya.urun_grup_id,
                                Header = request.Header
                            };

                            KampanyaUrunGrupCleanTransaction grpTransaction = new KampanyaUrunGrupCleanTransaction();
                            // Its response is not checked, so the update continues whatever the
                            // cleanup reports.
                            grpTransaction.ExecuteTransaction(dr);
                        }
                    }




                    // Kampanya Mains Kaydedilmeye Başlanıyor.
                    ParameterBag param = new ParameterBag();
                    param.AddNewParameter("_id", item.id);
                    param.AddNewParameter("_adi", item.adi);
                    param.AddNewParameter("_asgari_adet", item.asgari_adet);
                    param.AddNewParameter("_iskonto_oran", item.iskonto_oran);

                    // The enum is reduced to the stored boolean: Tumu maps to true, Stok and
                    // Manuel map to false, and Paket keeps the old campaign's flag. There is no
                    // default case, so any other enum value sends no _kampanya_urun_kaynak
                    // parameter.
                    switch (item.KampanyaUrunKaynak)
                    {
                        case RALSAREL.Common.Objects.Kampanya.Kampanya.KampanyaUrunKaynakEnum.Paket: // Paket İse Daha Önceden Eski Bilgilerini Tutuyoruz.
                            param.AddNewParameter("_kampanya_urun_kaynak", oldKampanya.kampanya_urun_kaynak);
                            break;

                        case RALSAREL.Common.Objects.Kampanya.Kampanya.KampanyaUrunKaynakEnum.Tumu:
                            param.AddNewParameter("_kampanya_urun_kaynak", true);
                            break;
                        case RALSAREL.Common.Objects.Kampanya.Kampanya.KampanyaUrunKaynakEnum.Stok:
                        case RALSAREL.Common.Objects.Kampanya.Kampanya.KampanyaUrunKaynakEnum.Manuel:
                            param.AddNewParameter("_kampanya_urun_kaynak", false);
                            break;

                    }


                    // After the Manuel branch, this is the newly created group id.
                    param.AddNewParameter("_urun_grup_id", item.urun_grup_id);
                    param.AddNewParameter("_asgari_tutar", item.asgari_tutar);
                    param.AddNewParameter("_iskonto_tutar", item.iskonto_tutar);
                    param.AddNewParameter("_toplam_adet", item.toplam_adet);
                    param.AddNewParameter("_toplam_tutar", item.toplam_tutar);
                    param.AddNewParameter("_baslangic_tarihi", item.baslangic_tarihi);
                    param.AddNewParameter("_bitis_tarihi", item.bitis_tarihi);
                    param.AddNewParameter("_bitis_tarihi_varmi", item.bitis_tarihi_varmi);
                    param.AddNewParameter("_mevcut_adet", item.mevcut_adet);
                    param.AddNewParameter("_mevcut_tutar", item.mevcut_tutar);
                    param.AddNewParameter("_kampanya_notu", item.kampanya_notu);
                    // The type is taken from Tip; the select-by-product transaction fills both Tip
                    // and kampanya_tip from the stored kampanya_tip.
                    param.AddNewParameter("_kampanya_tip", item.Tip);
                    param.AddNewParameter("_puan_oran", item.puan_oran);
                    param.AddNewParameter("_puan_tutar", item.puan_tutar);
                    param.AddNewParameter("_kampanya_fiyatgor_notu", item.kampanya_fiyatgor_notu);

                    // The result of the stored update is not read; only an exception stops the
                    // remaining steps.
                    executer.ExecuteSpReader("fun_kampanya_update", param);

                    // Promosyon Ürünleri Kaydediliyor.
                    // Öncelikle önceki promosyon ürünleri temizlenmeli.

                    ObjectDeleteRequest dr1 = new ObjectDeleteRequest();
                    dr1.id = item.id;
                    PromotionProductDeleteByKampanyaTransaction prmST = new PromotionProductDeleteByKampanyaTransaction();
                    // Promotion products are replaced wholesale: all rows for the campaign are
                    // deleted, then every item in PromosyonUrunleri is inserted again.
                    var deleteResponsea = prmST.ExecuteTransaction(dr1) as ObjectDeleteResponse;
                    // If the delete does not succeed, the new list is not inserted and the old
                    // rows remain.
                    if (deleteResponsea.IsTransactionSuccess)
                    {

                        // Daha sonrasında güncellenen ürünler insert edilmeli.
                        foreach (var promotion in item.PromosyonUrunleri)
                        {
                            PromotionProductInsertTransaction promoInsertTransaction = new PromotionProductInsertTransaction();

                            PromotionProductInsertRequest promoInsertRequest = new PromotionProductInsertRequest
                            {
                                InsertItem = promotion,
                                KampanyaId = item.id
                            };

                            // Each insert runs as its own transaction carrying the campaign id,
                            // and its response is not inspected.
                            BaseBusinessResponse response = promoInsertTransaction.ExecuteTransaction(promoInsertRequest);

                        }
                    }


                    // Kampanya Havuz Ürünleri Güncelleniyor.
                    // Öncelikle önceki havuz ürünleri temizlenmeli.
                    ObjectDeleteRequest dr2 = new ObjectDeleteRequest();
                    dr2.id = item.id;
                    KampanyaHavuzUrunDeleteTransaction khv = new KampanyaHavuzUrunDeleteTransaction();
                    // Pool products follow the same delete-then-reinsert pattern, keyed by the
                    // campaign id; a null or unsuccessful delete response skips reinsertion.
                    var deleteResponse = khv.ExecuteTransaction(dr2) as ObjectDeleteResponse;

                    if (deleteResponse != null && deleteResponse.IsTransactionSuccess)
                    {
                        // Daha sonrasında güncellenen ürünler insert edilmeli.
                        foreach (var câItem in item.KampanyaHavuzUrunleri)
                        {
                            KampanyaHavuzUrunInsertTransaction khui = new KampanyaHavuzUrunInsertTransaction();
                            // The stored pool id is the product's urun_id, and the
                            // select-by-product transaction loads pool products back by these ids.
                            KampanyaHavuzUrunInsertRequest request2 = new KampanyaHavuzUrunInsertRequest
                            {
                                KampanyaId = item.id,
                                KampanyaHavuzUrunId = câItem.urun_id
                            };

                            khui.ExecuteTransaction(request2);
                        }

                    }

                    // Because the item is recorded only here, GenerateLogObject produces an entry
                    // only when the old campaign was found and every step above ran without an
                    // exception.
                    logObject = item;
                    resp.IsTransactionSuccess = true;

                }

            }
            catch (Exception e)
            {
                // The exception is logged, and the caller only sees IsTransactionSuccess false.
                resp.IsTransactionSuccess = false;
                log.Error("[KampanyaUpdateTransaction] kampanya güncelleme sırasında bir hata ile karşılaşıldı.", e);
            }

            return resp;
        }

        protected override void GenerateLogObject()
        {
            // The list is replaced on each call, so it is left empty when the update did not
            // complete.
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                // The description is the campaign name followed by " Düzenlendi"; for example, a
                // campaign named Yaz gives "Yaz Düzenlendi".
                string logaciklama = logObject.adi + " Düzenlendi";

                ralsarel_tbl_user_log uSerLogInsertRequestparamPeyLogProfile = new ralsarel_tbl_user_log();
                uSerLogInsertRequestparamPeyLogProfile.aciklama = logaciklama;
                // Date and time each come from a separate read of DateTime.Now.
                uSerLogInsertRequestparamPeyLogProfile.log_date = System.DateTime.Now;
                uSerLogInsertRequestparamPeyLogProfile.log_time = System.DateTime.Now;
                uSerLogInsertRequestparamPeyLogProfile.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.KampanyaDuzenleme;
                // The target id and object name tie the log entry to the updated campaign.
                uSerLogInsertRequestparamPeyLogProfile.target_id = logObject.id;
                uSerLogInsertRequestparamPeyLogProfile.obj_name = logObject.adi;
                uSerLogInsertRequestparamPeyLogProfile.other = "Kampanya Düzenle";
                uSerLogInsertRequestparamPeyLogProfile.transaction_name = "KampanyaUpdateTransaction";
                TransactionLogs.Add(uSerLogInsertRequestparamPeyLogProfile);
            }
        }

        #endregion Methods
    }
}
