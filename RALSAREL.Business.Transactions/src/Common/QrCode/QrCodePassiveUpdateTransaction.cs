/*
 * Deactivates or reactivates a batch of QR-coded products, records or removes passive rows for
 * products without QR codes, and optionally writes inventory movement rows. ExecuteTransaction
 * runs these steps in a fixed order: the passive insert or delete, then the bulk status update,
 * then the inventory counting and the write. It fills logItem with one product id per removed
 * unit, and GenerateLogObject later turns that field into user logs, so logging depends on
 * ExecuteTransaction having run first on the same instance. Two helpers call other transactions:
 * one for the latest inventory row with unit cost, and one to test whether a code has a
 * deleted-consignment movement.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.StaticData.CariSelect;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodePassiveUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This field holds one entry per removed unit, so a product id can repeat, and
        /// GenerateLogObject counts those repeats. It is never cleared, so running the same
        /// instance twice keeps the ids from the first run.
        /// </summary>
        private List<int> logItem = new List<int>();
        private const string CS_global_ticaret_numarasi_list = "_global_ticaret_numarasi_list";
        private const string CS_miad_list = "_miad_list";
        private const string CS_parti_numarasi_list = "_parti_numarasi_list";
        private const string CS_seri_numarasi_list = "_seri_numarasi_list";
        private const string CS_aktif = "_aktif";
        private const string CS_bulundugu_yer = "_bulundugu_yer";
        private const string CS_deaktivasyon_nedeni = "_deaktivasyon_nedeni";
        /// <summary>
        /// This value is passed as islemTipi by SilinenEmanetEnvanterKontrol when it looks up a
        /// deleted-consignment movement.
        /// </summary>
        private const int SilinenEmanetIslemTipi = -4;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            QrCodePassiveUpdateRequest request = RequestMessage as QrCodePassiveUpdateRequest;
            QrCodePassiveUpdateResponse response = new QrCodePassiveUpdateResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // All lists are projected from QRKodListe in the same order, so position i in each
                // list describes the same code. The expiry is sent as a year-month-day string, not
                // as a date.
                var urunIdList = request.QRKodListe.Select(ex => ex.urun_id).ToList();
                var globalTicaretNumarasiList = request.QRKodListe.Select(ex => ex.global_ticaret_numarasi).ToList();
                var miadList = request.QRKodListe.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
                var partiNumarasiList = request.QRKodListe.Select(ex => ex.parti_numarasi).ToList();
                var seriNumarasiList = request.QRKodListe.Select(ex => ex.seri_numarasi).ToList();

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameterSpecialType(CS_global_ticaret_numarasi_list, globalTicaretNumarasiList, SpecialTypes.StringList);
                parameterBag.AddNewParameterSpecialType(CS_miad_list, miadList, SpecialTypes.StringList);
                parameterBag.AddNewParameterSpecialType(CS_parti_numarasi_list, partiNumarasiList, SpecialTypes.StringList);
                parameterBag.AddNewParameterSpecialType(CS_seri_numarasi_list, seriNumarasiList, SpecialTypes.StringList);
                parameterBag.AddNewParameter(CS_aktif, request.aktif, false);
                // The target location follows from two flags. Reactivation goes to Envanterde.
                // Deactivation goes to ImhaEdildi when EnvanterIsle is set, and to Bilinmiyor
                // otherwise. For example, aktif false with EnvanterIsle true gives ImhaEdildi.
                parameterBag.AddNewParameter(CS_bulundugu_yer, request.aktif ? ProjectEnums.QRKodBulunduguYer.Envanterde : request.EnvanterIsle ? ProjectEnums.QRKodBulunduguYer.ImhaEdildi : ProjectEnums.QRKodBulunduguYer.Bilinmiyor, false);
                parameterBag.AddNewParameter(CS_deaktivasyon_nedeni, request.DeaktivasyonNedeni, false);

                // On deactivation, each product without a QR code gets its own passive row, with
                // qr_kod_id 0 and karekodlu_mu false, and its id is added to logItem. A product id
                // listed twice yields two rows and two units in the log.
                if (request.KarekodsuzUrunler != null && !request.aktif)
                {
                    foreach (int urunId in request.KarekodsuzUrunler)
                    {
                        ralsarel_tbl_qr_kod_pasif qrCodePassive = new ralsarel_tbl_qr_kod_pasif()
                        {
                            islem_tarihi = DateTime.Now,
                            qr_kod_id = 0,
                            urun_id = urunId,
                            karekodlu_mu = false,
                            deaktivasyon_tipi = request.DeaktivasyonNedeni
                        };
                        ParameterBag parameterBag2 = new ParameterBag();
                        parameterBag2.AddNewParameter("_id", 0, false);
                        parameterBag2.AddNewParameter("_qr_kod_id", qrCodePassive.qr_kod_id, false);
                        parameterBag2.AddNewParameter("_islem_tarihi", qrCodePassive.islem_tarihi, false);
                        parameterBag2.AddNewParameter("_urun_id", qrCodePassive.urun_id, false);
                        parameterBag2.AddNewParameter("_karekodlu_mu", qrCodePassive.karekodlu_mu, false);
                        parameterBag2.AddNewParameter("_yazdirildi", qrCodePassive.yazdirildi, false);
                        parameterBag2.AddNewParameter(CS_deaktivasyon_nedeni, qrCodePassive.deaktivasyon_tipi, false);
                        // Each insert is a separate database call, made before the bulk status
                        // update below.
                        commandExecuter.ExecuteSpReader("fun_qr_kod_pasif_insert", parameterBag2);
                        logItem.Add(urunId);
                    }

                }
                else if (request.aktif && request.KarekodsuzDeleteList != null)
                {
                    List<int> karekodsuzDeleteList = new List<int>();
                    karekodsuzDeleteList.AddRange(request.KarekodsuzDeleteList);

                    ParameterBag parameterBag3 = new ParameterBag();
                    parameterBag3.AddNewParameter("_id_list", karekodsuzDeleteList, false);
                    commandExecuter.ExecuteSpReader("fun_qr_code_passive_delete_list", parameterBag3);

                }
                // The bulk status update runs for deactivation and reactivation; only deactivation
                // is logged. All four lists share one count, so the check passes exactly
                // when QRKodListe is non-empty.
                if (globalTicaretNumarasiList.Count > 0 && miadList.Count > 0 && partiNumarasiList.Count > 0 && seriNumarasiList.Count > 0)
                {
                    // The same parameterBag built above is used here. Product ids are logged only
                    // for deactivation, one id per code.
                    commandExecuter.ExecuteSpReader("fun_qr_code_aktif_update", parameterBag);
                    if (!request.aktif)
                        logItem.AddRange(urunIdList);
                }

                // Without EnvanterIsle no inventory rows are written, and the method returns
                // success right after the status changes.
                if (!request.EnvanterIsle)
                {
                    response.IsTransactionSuccess = true;
                    return response;
                }

                // Builds one counter per product and consignment state: adet counts its codes, and
                // emanet marks consignment stock, which is left out of inventory totals.
                List<ProductPassiveCount> productPassiveCounts = new List<ProductPassiveCount>();
                foreach (var item in request.QRKodListe)
                {
                    // A code is consignment stock if it has an emanet_id above zero. Only when it
                    // does not is the extra per-code lookup for a deleted-consignment movement
                    // made. For example, three codes of product 7, two with emanet_id 5 and one
                    // with none, give two counters: (7, consignment, adet 2) and (7,
                    // non-consignment, adet 1).
                    bool emanet = item.emanet_id > 0 || SilinenEmanetEnvanterKontrol(item.urun_id, item.qr_code_id);
                    ProductPassiveCount count = productPassiveCounts.FirstOrDefault(x => x.urun_id == item.urun_id && x.emanet == emanet);
                    if (count == null)
                    {
                        ProductPassiveCount productPassiveCount = new ProductPassiveCount()
                        {
                            emanet = emanet,
                            urun_id = item.urun_id,
                            adet = 1,
                            envanter_kayit = GetEnvanterTakip(item.urun_id)
                        };
                        productPassiveCounts.Add(productPassiveCount);
                    }
                    else
                        count.adet++;
                }

                // Products without QR codes are counted whatever the value of aktif. They always
                // join the non-consignment counter of their product, and a new counter leaves
                // emanet at its default of false.
                if (request.KarekodsuzUrunler != null)
                {
                    foreach (var item in request.KarekodsuzUrunler)
                    {
                        ProductPassiveCount count = productPassiveCounts.FirstOrDefault(x => x.urun_id == item && !x.emanet);
                        if (count == null)
                        {
                            ProductPassiveCount productPassiveCount = new ProductPassiveCount()
                            {
                                urun_id = item,
                                adet = 1,
                                envanter_kayit = GetEnvanterTakip(item)
                            };
                            productPassiveCounts.Add(productPassiveCount);
                        }
                        else
                            count.adet++;
                    }
                }

                if (!request.aktif)
                {
                    // For deactivation, each counter's fetched record is reused as a new movement
                    // row: its id and line ids are reset to 0, and quantity and total cost follow
                    // adet. For example, unit cost 12.5 and adet 4 give urun_toplam_maliyet 50.
                    foreach (var item in productPassiveCounts)
                    {
                        item.envanter_kayit.id = 0;
                        item.envanter_kayit.alis_kalem_id = 0;
                        item.envanter_kayit.satis_kalem_id = 0;
                        item.envanter_kayit.urun_miktar = item.adet;
                        item.envanter_kayit.urun_toplam_maliyet = item.envanter_kayit.urun_birim_maliyet * item.adet;
                        item.envanter_kayit.islem_tarihi = DateTime.Now;
                        item.envanter_kayit.satis_birim_tutar = 0;
                        item.envanter_kayit.satis_toplam_tutar = 0;
                        // Only non-consignment counters lower their running totals and stock. For
                        // example, a running total of 10 with adet 4 becomes 6, and with unit cost
                        // 12.5 the total value becomes 75.
                        if (!item.emanet)
                        {
                            item.envanter_kayit.islem_sonrasi_toplam_envanter_adet -= item.adet;
                            item.envanter_kayit.islem_sonrasi_toplam_envanter_tutar = item.envanter_kayit.urun_birim_maliyet * item.envanter_kayit.islem_sonrasi_toplam_envanter_adet;
                            item.envanter_kayit.envanter_stok -= item.adet;
                            item.envanter_kayit.fiili_stok -= item.adet;
                        }
                        item.envanter_kayit.islem_tipi = 1;//imhadan geliyor.Çıkan
                    }
                }
                else
                {
                    // On reactivation the counters and stock are raised instead and islem_tipi is
                    // 0; only non-consignment products are written.
                    foreach (var item in productPassiveCounts)
                    {
                        item.envanter_kayit.id = 0;
                        item.envanter_kayit.alis_kalem_id = 0;
                        item.envanter_kayit.satis_kalem_id = 0;
                        item.envanter_kayit.urun_miktar = item.adet;
                        item.envanter_kayit.urun_toplam_maliyet = item.envanter_kayit.urun_birim_maliyet * item.adet;
                        // For example, a running total of 6 with adet 4 becomes 10, and with unit
                        // cost 12.5 the total value becomes 125.
                        item.envanter_kayit.islem_sonrasi_toplam_envanter_adet += item.adet;
                        item.envanter_kayit.islem_sonrasi_toplam_envanter_tutar = item.envanter_kayit.urun_birim_maliyet * item.envanter_kayit.islem_sonrasi_toplam_envanter_adet;
                        item.envanter_kayit.islem_tarihi = DateTime.Now;
                        item.envanter_kayit.satis_birim_tutar = 0;
                        item.envanter_kayit.satis_toplam_tutar = 0;
                        item.envanter_kayit.envanter_stok += item.adet;
                        item.envanter_kayit.fiili_stok += item.adet;
                        item.envanter_kayit.islem_tipi = 0;
                    }
                }
                // All non-consignment counters are sent in one built command. If every counter is
                // consignment, nothing is written and the method still reports success.
                if (productPassiveCounts.Where(x=>!x.emanet).Any())
                {
                    var cmdInventory = CommandBuilderHelper.SistemdenCikarilanUrunlerEnvanterOlustur(productPassiveCounts.Where(x => !x.emanet).ToList());
                    commandExecuter.ExecuteCommandNonReader(cmdInventory, false);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // An exception here can follow database calls that have already run. logItem keeps
                // any ids added before the failure, so they can still be logged.
                response.IsTransactionSuccess = false;
                Logger?.Error("[QrCodePassiveUpdateTransaction] işleminde hata oluştu.", ex);
            }
            return response;
        }

        /// <summary>
        /// Groups logItem by product id and writes one user log per product, holding the product
        /// name and the unit count. For example, the ids 7, 7 and 9 give two logs: 2 units of
        /// product 7 and 1 unit of product 9. When logItem is empty, TransactionLogs is not
        /// touched.
        /// </summary>
        protected override void GenerateLogObject()
        {
            if (logItem != null && logItem.Count > 0)
            {
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                foreach (var items in logItem.GroupBy(x => x))
                {
                    // The product name is looked up separately for each group through
                    // UrunlerSelector.
                    string urunAdi = UrunlerSelector.UrunFieldById(items.Key, "urun_adi");
                    string aciklama = $"{items.Key} nolu  {urunAdi} isimli ürün {items.Count()} adet sistemden çıkarılmıştır. ";
                    ralsarel_tbl_user_log log = new ralsarel_tbl_user_log()
                    {
                        aciklama = aciklama,
                        log_date = DateTime.Now,
                        log_time = DateTime.Now,
                        operation_type = (int)ProjectEnums.LogIslemTipleri.UrunCikarma,
                        target_id = items.Key,
                        transaction_name = "QrCodePassiveUpdateTransaction",
                        user_id = User.UserId
                    };

                    TransactionLogs.Add(log);
                }
            }
        }
        /// <summary>
        /// Reads the product's latest inventory row with unit cost; on failure or when the product has
        /// no row it returns an empty record, so all totals start from zero.
        /// </summary>
        private ralsarel_rpt_envanter_takip GetEnvanterTakip(int urunId)
        {
            Commercial.Product.ProductEnvanterBirimMaliyetSelectTransaction transaction = new Commercial.Product.ProductEnvanterBirimMaliyetSelectTransaction();
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest request = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest()
            {
                id = urunId
            };
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdResponse response = transaction.ExecuteTransaction(request) as RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdResponse;
            if (response != null && response.IsTransactionSuccess && response.SelectedByIdItem != null)
            {
                return response.SelectedByIdItem as ralsarel_rpt_envanter_takip;
            }

            return new ralsarel_rpt_envanter_takip();
        }

        /// <summary>
        /// Returns true only when the lookup succeeds and returns a movement row with id above zero
        /// for this product, QR code and SilinenEmanetIslemTipi. A null response, a failure or no
        /// row all give false, and the code is then counted as non-consignment stock.
        /// </summary>
        private bool SilinenEmanetEnvanterKontrol(int urunId,int qrCodeId)
        {
            Commercial.Product.ProductEnvanterSelectByIslemTipiTransaction transaction = new Commercial.Product.ProductEnvanterSelectByIslemTipiTransaction();
            var request = new RALSAREL.Common.BusinessMessages.Common.Product.GetProductActionByIslemTipiRequest()
            {
                urunId = urunId,
                qr_code_id = qrCodeId,
                islemTipi = SilinenEmanetIslemTipi
            };
            var response = transaction.ExecuteTransaction(request) as RALSAREL.Common.BusinessMessages.Common.Product.GetProductActionResponse;
            if (response != null && response.IsTransactionSuccess &&
                response.UrunEnvanterTakip != null && response.UrunEnvanterTakip.id > 0)
            {
                return true;
            }

            return false;
        }
    }
}
