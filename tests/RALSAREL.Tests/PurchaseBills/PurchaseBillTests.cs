/*
 * Runs purchase bills (islem_tipi 1) and purchase returns (4) through the insert, update, list,
 * batch and delete transactions on the CI database. It checks the rows they leave behind: stock
 * and unit cost on the product card, QR codes with their place and in-stock flag, inventory trail
 * rows, archives of deleted rows, and the bill view. Each test makes its own warehouse and
 * products with PurchaseBillsSupport, so a filter by warehouse sees only that test's bills. Edits
 * start from the lines read back with FaturaKalemWithUrunSelectTransaction, which carry the stored
 * ids, rather than from the insert request.
 */
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.PurchaseBills.PurchaseBillsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>Entering, listing, editing and deleting purchase bills; stock, cost and the inventory trail.</summary>
    public class PurchaseBillTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test connects first.
        /// </summary>
        public PurchaseBillTests() => ConnectDatabase();

        [Fact]
        public void APurchaseIsEnteredListedEditedAndDeleted()
        {
            // Product B starts with 4 in stock, so the purchase adds on to it: 4 seeded + 5 bought
            // + 1 free = 10.
            int depo = NewWarehouse(), urunA = NewProduct(), urunB = NewProduct(stok: 4);
            var qr1 = Qr(urunA);
            var qr2 = Qr(urunA);
            var qrB = Qr(urunB);
            // The temporary ids 1 and 2 only order the lines. Save writes the stored ids back into
            // the request, and the next assertion compares them with the rows found for each
            // product.
            var request = NewBill(depo, 1, Kalem(1, urunA, 2, 10m, 0, qr1, qr2), Kalem(2, urunB, 5, 8m, 1, qrB));
            int faturaId = Save(request);

            Assert.Equal(new[] { urunA, urunB }.Select(u => Int("select fatura_kalem_id from ralsarel_tbl_fatura_kalem where fatura_id = @p0 and urun_id = @p1", faturaId, u)),
                         request.Kalemler.Select(k => k.KalemBilgi.fatura_kalem_id));
            Assert.Equal(2, Stock(urunA));
            Assert.Equal(10, Stock(urunB));
            Assert.Equal(10m, Cost(urunA));
            // The expected 40/10 is the 5 paid units at 8 spread over all 10 units: the 4 seeded
            // units and the free unit add no cost.
            Assert.Equal(40m / 10, Cost(urunB));
            // Both codes of line A are expected in stock, at place 1, and tied to that line by its
            // stored id.
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_qr_kod where urun_id = @p0 and stokta_mi and bulundugu_yer = 1 and alis_fatura_kalem_id = @p1",
                                urunA, request.Kalemler[0].KalemBilgi.fatura_kalem_id));
            // The trail row for B records 6 units: 5 bought plus 1 free.
            Assert.Equal(6, Int("select urun_miktar from ralsarel_rpt_envanter_takip where alis_kalem_id = @p0 and islem_tipi = 0", request.Kalemler[1].KalemBilgi.fatura_kalem_id));

            // Filtering by this test's warehouse and BillDate finds only this bill. "7+1" is 2 + 5
            // paid units and 1 free, and the VAT of 6 is 2×10/10 + 5×8/10.
            var listed = Run<FaturaSelectByFilterResponse, FaturaSelectByFilterTransaction>(new FaturaSelectByFilterRequest
            {
                Filtre = new FaturaListesiFiltresi { CariAdiKodu = depo, FaturaTarihBaslangic = BillDate, FaturaTarihBitis = BillDate }
            });
            var satir = listed.FilteredList.Single();
            Assert.Equal(faturaId, satir.fatura_id);
            Assert.Equal(Scalar("select depoadi from ralsarel_tbl_cari_depo where id = @p0", depo), satir.cari_adi);
            Assert.Equal("7+1", satir.adet_bilgi);
            Assert.Equal(6m, satir.toplam_kdv_tutari);
            var byBarcode = Run<FaturaSelectByFilterResponse, FaturaSelectByFilterTransaction>(new FaturaSelectByFilterRequest
            {
                Filtre = new FaturaListesiFiltresi { CariAdiKodu = depo, BarkodNo = Barcode(urunB) }
            });
            Assert.Equal(faturaId, byBarcode.FilteredList.Single().fatura_id);

            var withLines = Run<FaturaKalemWithUrunResponse, FaturaKalemWithUrunSelectTransaction>(new FaturaKalemWithUrunRequest { FaturaId = faturaId });
            Assert.Equal(request.FaturaBilgi.fatura_no, withLines.FaturaBilgi.fatura_no);
            // The codes of line A come back in the order they were entered.
            Assert.Equal(new[] { qr1.seri_numarasi, qr2.seri_numarasi }, withLines.FaturaKalemler.Single(k => k.KalemBilgi.urun_id == urunA).QRCodes.Select(q => q.seri_numarasi));
            // B's line reads back mal_adet 5; adding its free unit gives the 6 of the trail row.
            Assert.Equal(6, withLines.FaturaKalemler.Single(k => k.KalemBilgi.urun_id == urunB).KalemBilgi.mal_adet + 1);

            // Edit: product A to 3 (its two codes kept), product B's line removed.
            var update = new FaturaUpdateRequest
            {
                FaturaBilgi = request.FaturaBilgi,
                FaturaKalemler = new[] { withLines.FaturaKalemler.Single(k => k.KalemBilgi.urun_id == urunA) },
                VadeList = new List<ralsarel_tbl_cari_hareket_v2>()
            };
            // Raising A to 3 with a net of 30 and a gross of 33 must give stock 3 for A. Dropping
            // B's line returns B to its seeded 4.
            update.FaturaKalemler[0].KalemBilgi.mal_adet = 3;
            update.FaturaKalemler[0].KalemBilgi.toplam_net_tutar = 30m;
            update.FaturaBilgi.toplam_brut_fiyat = 33m;
            var updated = Run<FaturaUpdateResponse, FaturaUpdateTransaction>(update);
            Assert.True(updated.IsTransactionSuccess, updated.ErrorMessageText);
            Assert.True(updated.GuncellemeTamamlandi);
            Assert.Equal(3, Stock(urunA));
            Assert.Equal(4, Stock(urunB));
            Assert.Equal(3, updated.FaturaListesi.Single().Kalemler.Single().KalemBilgi.mal_adet);
            // Both of A's codes stay on the bill. B's code is removed from ralsarel_tbl_qr_kod and
            // archived under its upper-cased serial.
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_qr_kod q join ralsarel_tbl_fatura_kalem k on k.fatura_kalem_id = q.alis_fatura_kalem_id where k.fatura_id = @p0", faturaId));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_qr_kod where urun_id = @p0", urunB));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod_silinenler where seri_numarasi = @p0", qrB.seri_numarasi.ToUpper()));
            var view = Run<ObjectSelectByIdResponse, FaturaViewSelectByFaturaIdTransaction>(new ObjectSelectByIdRequest { id = faturaId });
            Assert.Equal(33m, ((ralsarel_view_faturalar)view.SelectedByIdItem).toplam_brut_fiyat);

            // Deleting the bill takes A back to 0, removes and archives its codes, clears its
            // trail rows, and leaves an archive row for the bill.
            var deleted = Run<FaturaDeleteSequentialResponse, FaturaDeleteSequentialTransaction>(new FaturaDeleteSequentialRequest { FaturaIdList = new List<int> { faturaId } });
            Assert.True(deleted.IsTransactionSuccess);
            Assert.Equal(0, Stock(urunA));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_qr_kod where urun_id = @p0", urunA));
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_qr_kod_silinenler where seri_numarasi in (@p0, @p1)", qr1.seri_numarasi.ToUpper(), qr2.seri_numarasi.ToUpper()));
            Assert.Equal(0, Int("select count(*) from ralsarel_rpt_envanter_takip where urun_id = @p0", urunA));
            var gone = Run<ObjectSelectByIdResponse, FaturaSelectByFaturaIdTransaction>(new ObjectSelectByIdRequest { id = faturaId });
            Assert.Null(gone.SelectedByIdItem);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_fatura_silinenler where fatura_id = @p0", faturaId));
        }

        [Fact]
        public void APurchaseReturnTakesItsCodesOutAndItsEditPutsThemBack()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            var qr1 = Qr(urun);
            var qr2 = Qr(urun);
            var qr3 = Qr(urun);
            // Buys 3 units with three codes, so each code is in stock before the return.
            Save(NewBill(depo, 1, Kalem(1, urun, 3, 10m, 0, qr1, qr2, qr3)));
            Assert.Equal(3, Stock(urun));

            // The line's own new code is replaced by qr1, so the return carries a code that is in
            // stock.
            var iade = NewBill(depo, 4, Kalem(1, urun, 1, 10m, 0, Qr(urun)));
            iade.Kalemler[0].QRCodes[0].seri_numarasi = qr1.seri_numarasi;
            int iadeId = Save(iade);
            int iadeKalem = iade.Kalemler[0].KalemBilgi.fatura_kalem_id;
            // The return takes stock from 3 to 2 and leaves the unit cost at 10. qr1 goes out of
            // stock to place 5, tied to the return line, and a trail row of type 4 is written.
            Assert.Equal(2, Stock(urun));
            Assert.Equal(10m, Cost(urun));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where seri_numarasi = @p0 and not stokta_mi and bulundugu_yer = 5 and alim_iade_kalem_id = @p1",
                                qr1.seri_numarasi.ToUpper(), iadeKalem));
            Assert.Equal(1, Int("select count(*) from ralsarel_rpt_envanter_takip where alis_kalem_id = @p0 and islem_tipi = 4", iadeKalem));

            // The return's line now carries qr2 instead of qr1.
            var lines = Run<FaturaKalemWithUrunResponse, FaturaKalemWithUrunSelectTransaction>(new FaturaKalemWithUrunRequest { FaturaId = iadeId });
            var kalem = lines.FaturaKalemler.Single();
            Assert.Equal(qr1.seri_numarasi.ToUpper(), kalem.QRCodes.Single().seri_numarasi);
            kalem.QRCodes = new List<ralsarel_tbl_qr_kod> { new ralsarel_tbl_qr_kod { global_ticaret_numarasi = qr2.global_ticaret_numarasi, seri_numarasi = qr2.seri_numarasi, parti_numarasi = "P1", miad = qr2.miad } };
            // The edit swaps qr1 for qr2. The response lists qr1 for a purchase notice, since it
            // comes back into stock, and qr2 for a return notice. Stock stays at 2.
            var updated = Run<FaturaUpdateResponse, FaturaUpdateTransaction>(new FaturaUpdateRequest
            {
                FaturaBilgi = lines.FaturaBilgi, FaturaKalemler = new[] { kalem }, VadeList = new List<ralsarel_tbl_cari_hareket_v2>()
            });
            Assert.True(updated.IsTransactionSuccess, updated.ErrorMessageText);
            Assert.Equal(qr1.seri_numarasi.ToUpper(), updated.AlimBildirimiYapilacakKarekodlar.Single().seri_numarasi);
            Assert.Equal(qr2.seri_numarasi.ToUpper(), updated.AlimIadeBildirimiYapilacakKarekodlar.Single().seri_numarasi);
            Assert.Equal(2, Stock(urun));
            // qr1 is back in stock at place 1 with its return line id cleared to 0.
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where seri_numarasi = @p0 and stokta_mi and bulundugu_yer = 1 and alim_iade_kalem_id = 0", qr1.seri_numarasi.ToUpper()));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where seri_numarasi = @p0 and not stokta_mi and bulundugu_yer = 5", qr2.seri_numarasi.ToUpper()));

            // A return of a code that is not in stock is not entered.
            var tekrar = NewBill(depo, 4, Kalem(1, urun, 1, 10m, 0, Qr(urun)));
            tekrar.Kalemler[0].QRCodes[0].seri_numarasi = qr2.seri_numarasi;
            // qr2 is already out of stock, so returning it again fails. No bill row with that
            // number is left and stock stays 2, so the whole insert is undone.
            var refused = Run<FaturaInsertResponse, FaturaInsertTransaction>(tekrar);
            Assert.False(refused.IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_fatura where fatura_no = @p0", tekrar.FaturaBilgi.fatura_no));
            Assert.Equal(2, Stock(urun));
        }

        [Fact]
        public void AReturnLineWithoutACodeListIsEntered()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            Save(NewBill(depo, 1, Kalem(1, urun, 2, 5m)));
            var iade = NewBill(depo, 4, Kalem(1, urun, 1, 5m));
            // With a null code list, the return still takes 1 unit: 2 bought − 1 returned = 1.
            iade.Kalemler[0].QRCodes = null;
            Save(iade);
            Assert.Equal(1, Stock(urun));
        }

        [Fact]
        public void AnEditedLineWithoutACodeListIsSaved()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            int faturaId = Save(NewBill(depo, 1, Kalem(1, urun, 2, 5m)));
            var lines = Run<FaturaKalemWithUrunResponse, FaturaKalemWithUrunSelectTransaction>(new FaturaKalemWithUrunRequest { FaturaId = faturaId });
            var kalem = lines.FaturaKalemler.Single();
            // With a null code list, the edited quantity of 3 still reaches the stock.
            kalem.QRCodes = null;
            kalem.KalemBilgi.mal_adet = 3;
            var updated = Run<FaturaUpdateResponse, FaturaUpdateTransaction>(new FaturaUpdateRequest
            {
                FaturaBilgi = lines.FaturaBilgi, FaturaKalemler = new[] { kalem }, VadeList = new List<ralsarel_tbl_cari_hareket_v2>()
            });
            Assert.True(updated.IsTransactionSuccess, updated.ErrorMessageText);
            Assert.Equal(3, Stock(urun));
        }

        [Fact]
        public void ALineTakesAllItsCodesFromTheExpiryListWhereverItsEntryStands()
        {
            int depo = NewWarehouse(), urunA = NewProduct(), urunB = NewProduct();
            var miad = new DateTime(2031, 5, 31);
            var request = NewBill(depo, 1, Kalem(1, urunA, 2, 10m), Kalem(2, urunB, 1, 8m));
            // Every line gets the same expiry date as the list entries, and entries are matched to
            // lines by product and expiry.
            request.Kalemler.ForEach(k => k.KalemBilgi.miad = miad);
            // The entry of the first line's product stands second in the list.
            request.UrunMiadQrList = new List<UrunMiadQrList>
            {
                new UrunMiadQrList { Urun = urunB, Miad = miad, QrList = new List<ralsarel_tbl_qr_kod> { Qr(urunB) } },
                new UrunMiadQrList { Urun = urunA, Miad = miad, QrList = new List<ralsarel_tbl_qr_kod> { Qr(urunA), Qr(urunA) } }
            };
            Save(request);
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_qr_kod where alis_fatura_kalem_id = @p0", request.Kalemler[0].KalemBilgi.fatura_kalem_id));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where alis_fatura_kalem_id = @p0", request.Kalemler[1].KalemBilgi.fatura_kalem_id));
        }

        [Fact]
        public void TheUnitCostIsTheAverageOfThePurchasesAndTheLastPurchaseSetsTheWarehousePrice()
        {
            // A pharmacy price of 22 with 10% VAT is 20 before VAT, which the expected margin
            // below uses.
            int depo = NewWarehouse(), urun = NewProduct(eczaneFiyat: 22m);
            Save(NewBill(depo, 1, Kalem(1, urun, 2, 10m)));
            var ikinci = NewBill(depo, 1, Kalem(1, urun, 2, 14m));
            int ikinciId = Save(ikinci);
            Assert.Equal(4, Stock(urun));
            // Average cost is (2×10 + 2×14) / 4 = 48 / 4 = 12. The second purchase's trail row
            // holds the total after it, 48.
            Assert.Equal(12m, Cost(urun));
            Assert.Equal(48m, Dec("select islem_sonrasi_toplam_envanter_tutar from ralsarel_rpt_envanter_takip where alis_kalem_id = @p0", ikinci.Kalemler[0].KalemBilgi.fatura_kalem_id));

            // The warehouse price update takes the last purchase's unit price, 14, not the average
            // of 12.
            var fiyat = Run<ObjectSelectByIdResponse, FaturaDepoFiyatGuncelleTransaction>(new ObjectSelectByIdRequest { id = urun });
            Assert.True(fiyat.IsTransactionSuccess);
            Assert.Equal(14m, Dec("select depocu_fiyat from ralsarel_tbl_mustahzar_temel where urun_id = @p0", urun));
            var sonAlim = Run<ObjectSelectByIdResponse, UrunSonAlimSelectTransaciton>(new ObjectSelectByIdRequest { id = urun });
            Assert.Equal(ikinci.Kalemler[0].KalemBilgi.fatura_kalem_id, ((ralsarel_tbl_fatura_kalem)sonAlim.SelectedByIdItem).fatura_kalem_id);

            var detay = Run<FaturaKalemGetByFaturaInfoResponse, FaturaKalemSelectByFaturaInfo>(new FaturaKalemGetByFaturaInfoRequest { FaturaId = ikinciId, FaturaTarih = BillDate, IslemTipi = 1 });
            var satir = detay.FaturaKalemler.Single();
            Assert.Equal(14m, satir.birim_maliyet);
            // Expected margin is (22/1.1 − 14) / 14 × 100 = 6/14 × 100 ≈ 42.857, rounded to 42.86.
            Assert.Equal(Math.Round((22m / 1.1m - 14m) / 14m * 100, 2), satir.urun_karlilik);
            // The same query with type 4 finds no purchase return on this bill and gives a null
            // list, not an empty one.
            Assert.Null(Run<FaturaKalemGetByFaturaInfoResponse, FaturaKalemSelectByFaturaInfo>(new FaturaKalemGetByFaturaInfoRequest { FaturaId = ikinciId, FaturaTarih = BillDate, IslemTipi = 4 }).FaturaKalemler);
        }

        [Fact]
        public void ABatchOfBillsIsEnteredAndItsLinesAreCheckedAgainstTheirOrders()
        {
            int depo = NewWarehouse(), urunA = NewProduct(), urunB = NewProduct();
            // The order asks for 5 units of A at 10. The first bill's line of 4 is tied to it so
            // that the batch reports the difference.
            int siparis = Int("insert into ralsarel_tbl_urun_siparis (urun_id, miktar, siparis_urun_adet, mal_fazlasi, depocu_fiyati, vade_tarihi) values (@p0, 5, 5, 0, 10, @p1) returning id",
                              urunA, BillDate.AddDays(30));
            var birinci = NewBill(depo, 1, Kalem(0, urunA, 4, 10m));
            birinci.Kalemler[0].KalemBilgi.siparis_id = siparis;
            var ikinci = NewBill(depo, 1, Kalem(0, urunB, 1, 3m));
            // The batch writes each bill's id back into its own request. Both bills are expected
            // saved.
            var response = Run<FaturaInsertResponse, TopluFaturaInsertTransaction>(new TopluFaturaInsertRequest { FaturaListesi = new List<FaturaInsertRequest> { birinci, ikinci } });

            Assert.True(response.IsTransactionSuccess, response.ErrorMessageText);
            Assert.True(birinci.FaturaBilgi.fatura_id > 0 && ikinci.FaturaBilgi.fatura_id > 0);
            Assert.Equal(4, Stock(urunA));
            Assert.Equal(1, Stock(urunB));
            // Only the line with a different quantity from its order is listed: bill birinci, with
            // 4 on the line against 5 ordered.
            var fark = response.FarkliSiparisListesi.Single();
            Assert.Equal(birinci.FaturaBilgi.fatura_no, fark.FaturaNo);
            Assert.Equal(4, fark.MalAdetKalem);
            Assert.Equal(5, fark.MalAdetSiparis);
        }

        [Fact]
        public void SeveralBillsAreEditedAtOnce()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            var updates = new List<FaturaUpdateRequest>();
            // Two bills of 1 and 2 units give stock 3. Each is read back and set to ten times its
            // quantity.
            foreach (int adet in new[] { 1, 2 })
            {
                int faturaId = Save(NewBill(depo, 1, Kalem(1, urun, adet, 5m)));
                var lines = Run<FaturaKalemWithUrunResponse, FaturaKalemWithUrunSelectTransaction>(new FaturaKalemWithUrunRequest { FaturaId = faturaId });
                lines.FaturaKalemler[0].KalemBilgi.mal_adet = adet * 10;
                updates.Add(new FaturaUpdateRequest { FaturaBilgi = lines.FaturaBilgi, FaturaKalemler = lines.FaturaKalemler, VadeList = new List<ralsarel_tbl_cari_hareket_v2>() });
            }
            Assert.Equal(3, Stock(urun));

            // Applying both edits in one call takes stock to 10 + 20 = 30, and each bill stores
            // its own new quantity.
            var response = Run<FaturaUpdateResponse, FaturaListUpdateTransaction>(new FaturaListUpdateRequest { GuncellemeFaturalari = updates });
            Assert.True(response.IsTransactionSuccess, response.ErrorMessageText);
            Assert.Equal(30, Stock(urun));
            Assert.Equal(new[] { 10, 20 }, updates.Select(u => Int("select mal_adet from ralsarel_tbl_fatura_kalem where fatura_id = @p0", u.FaturaBilgi.fatura_id)));
        }
    }
}
