/*
 * Covers a sale's full life through the SatisFatura transactions: saving retail and prescription
 * sales, listing and filtering them, editing lines, deleting, and cancelling before saving. Each
 * test creates its own products with a starting stock and its own patients and unique numbers. It
 * checks stock through Stock against those starting counts, and follows QR code, campaign and set
 * rows with direct SQL. Some tests insert rows by hand to create a state that a transaction then
 * meets, and one of them deletes its hand-made line at the end because no transaction removes it.
 */
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.Sales.SalesSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>Recording, listing, editing and deleting sales.</summary>
    public class SaleTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test method connects first.
        /// </summary>
        public SaleTests() => ConnectDatabase();

        [Fact]
        public void ARetailSaleIsRecordedListedAndDeleted()
        {
            int urunA = NewProduct(10), urunB = NewProduct(5), hasta = NewPatient();
            var qr = NewQr(urunA);
            // The lines are 2 × 25 for A, which carries the QR code, and 1 × 40 for B, so the
            // gross is 50 + 40 = 90, as asserted in the listing.
            var request = PerakendeSatis(hasta, Kalem(urunA, 2, 25m, qr.qr_code_id), Kalem(urunB, 1, 40m));

            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(request);
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            int satisId = saved.SatisFaturaId;
            Assert.True(satisId > 0);
            // The save writes the new line ids back into the request's own line objects, which is
            // why the request is kept in a variable.
            Assert.All(request.SatisKalemler, k => Assert.True(k.SatisKalemBilgi.id > 0));
            // The stocks fall from the 10 and 5 given at creation by the quantities sold: 10 − 2 =
            // 8 and 5 − 1 = 4.
            Assert.Equal(8, Stock(urunA));
            Assert.Equal(4, Stock(urunB));

            var listed = Run<SatisFaturaListSelectByIdListResponse, SatisFaturaListSelectByIdListTransaction>(new SatisFaturaListSelectByIdListRequest { SatisFaturaIdList = new List<int> { satisId } });
            Assert.True(listed.IsTransactionSuccess);
            Assert.Equal(90m, listed.FaturaList.Single().toplam_brut_fiyat);
            // The lines come back in the order they were sent, A then B.
            Assert.Equal(new[] { urunA, urunB }, listed.FaturaKalemList.Select(k => k.urun_id));

            var filtered = Run<SatisFaturaSelectByFilterResponse, SatisFaturaSelectByFilterTransaction>(new SatisFaturaSelectByFilterRequest
            {
                Filtre = new FaturaListesiFiltresi { CariAdiKodu = hasta, FaturaTarihBaslangic = DateTime.Today, FaturaTarihBitis = DateTime.Today }
            });
            // The filter on this patient and today's dates must match only this sale.
            var satir = filtered.FilteredList.Single();
            Assert.Equal(satisId, satir.id);
            Assert.Equal("Perakende Satış", satir.satis_tip_aciklama);
            Assert.Equal("Veresiye", satir.veresiye);
            Assert.False(satir.karekod_bilgi);

            var kalemler = Run<SatisFaturaKalemGetByFaturaIdResponse, SatisFaturaKalemListSelectByIdListTransaction>(new SatisFaturaListSelectByIdListRequest { SatisFaturaIdList = new List<int> { satisId } });
            // The QR code attached to A's line comes back on it with the same serial number, and
            // its row is no longer marked as in stock.
            Assert.Equal(qr.seri_numarasi, kalemler.SatisFaturaKalemler.Single(k => k.SatisKalemBilgi.urun_id == urunA).QrCodeList.Single().seri_numarasi);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and stokta_mi", qr.qr_code_id));

            // Deleting returns the stock to 10 and 5 and puts the QR code back in stock with
            // satis_fatura_kalem_id reset to 0.
            var deleted = Run<SatisFaturaDeleteResponse, SatisFaturaDeleteTransaction>(new SatisFaturaDeleteRequest { faturaId = satisId });
            Assert.True(deleted.IsTransactionSuccess, deleted.ErrorMessageText);
            Assert.Equal(10, Stock(urunA));
            Assert.Equal(5, Stock(urunB));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and stokta_mi and satis_fatura_kalem_id = 0", qr.qr_code_id));

            // The deleted sale stays readable with its gross of 90 and both of its lines, and A's
            // line still carries the QR id.
            var silinen = Run<ObjectSelectByIdResponse, SilinenSatisFaturaSelectByFaturaId>(new ObjectSelectByIdRequest { id = satisId });
            Assert.Equal(90m, ((ralsarel_view_satis_liste_silinenler)silinen.SelectedByIdItem).toplam_brut_fiyat);
            var silinenKalemler = Run<DeletedSatisKalemGetByFaturaIdResponse, DeletedSatisKalemSelectByFaturaIdTransaction>(new DeletedSatisKalemGetByFaturaIdRequest { SatisFaturaId = satisId });
            Assert.Equal(2, silinenKalemler.SatisFaturaKalemler.Count);
            Assert.Equal(qr.qr_code_id, silinenKalemler.SatisFaturaKalemler.Single(k => k.SatisKalemBilgi.urun_id == urunA).QrCodeList.Single().qr_code_id);
            // The deleted-sales filter finds the sale by date, product, trade number and serial
            // number together.
            var silinenler = Run<DeletedSatisFaturaSelectByFilterResponse, DeletedSatisFaturaSelectByFilterTransaction>(new DeletedSatisFaturaSelectByFilterRequest
            {
                StartDate = DateTime.Today, EndDate = DateTime.Today, UrunId = urunA, GlobalTicaretNo = qr.global_ticaret_numarasi, SeriNo = qr.seri_numarasi
            });
            Assert.Equal(satisId, silinenler.FilteredList.Single().id);
        }

        [Fact]
        public void APrescriptionSaleKeepsItsPrescriptionAndADuplicateIsRefused()
        {
            int urun = NewProduct(6), hasta = NewPatient();
            string islemNo = "R" + Unique();
            // Selling 2 of a product stocked at 6 leaves 4.
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(ReceteliSatis(hasta, islemNo, Kalem(urun, 2, 30m)));
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            Assert.True(saved.SatisReceteId > 0);
            Assert.Equal(4, Stock(urun));

            var recete = Run<ReceteSelectWithIslemNoObjectsResponse, ReceteSelectWithIslemNoTransaction>(new ReceteSelectWithIslemNoObjectsRequest { IslemNo = islemNo });
            Assert.True(recete.ReceteMevcut);
            Assert.Equal(saved.SatisFaturaId, recete.SatisRecete.fatura_id);
            var byInvoice = Run<SatisFaturaSelectResponse, SatisFaturaSelectTransaction>(new SatisFaturaSelectRequest { FaturaId = saved.SatisFaturaId });
            Assert.Equal(saved.SatisReceteId, byInvoice.SatisRecete.id);
            var view = Run<SatisFaturaViewSelectByIslemNoResponse, SatisFaturaViewSelectByIslemNoTransaction>(new SatisFaturaViewSelectByIslemNoRequest { ReceteIslemNo = islemNo });
            Assert.Equal("Reçeteli Satış", view.SatisBilgisi.satis_tip_aciklama);
            Assert.Equal("Veresiye", view.Veresiye);
            // Given the sale id, the transaction returns the prescription's transaction number as
            // a plain string.
            var islem = Run<ObjectSelectByIdResponse, GetSatisIslemNoTransaction>(new ObjectSelectByIdRequest { id = saved.SatisFaturaId });
            Assert.Equal(islemNo, islem.SelectedByIdItem);

            // The sale's user log (operation 7) and who sold its line.
            var log = Run<SatisLogGetirResponse, SatisLogSelectTransaction>(new SatisLogGetirRequest { SatisFaturaId = saved.SatisFaturaId });
            Assert.Equal(7, log.UserLogList.Single().operation_type);
            var sellers = Run<SatisKullaniciBilgiResponse, SatisKalemKullaniciBilgiSelectTransaction>(new SatisKullaniciBilgiRequest { SatisFaturaId = saved.SatisFaturaId });
            // The seller record carries the line's quantity of 2.
            Assert.Equal(2, sellers.KullaniciBilgi.Single().urun_adet);

            // The same transaction number on another sale is refused and nothing of it stays.
            var again = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(ReceteliSatis(hasta, islemNo, Kalem(urun, 1, 30m)));
            Assert.False(again.IsTransactionSuccess);
            Assert.True(again.HasErrorMessage);
            Assert.Contains("Mükerrer", again.ErrorMessageText);
            Assert.Equal(4, Stock(urun));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_satis_recete where islem_no = @p0", islemNo));
        }

        [Fact]
        public void APaymentAboveTheSaleIsSpreadOverOldDebtsWithoutPayingOneTwice()
        {
            int urun = NewProduct(5), hasta = NewPatient();
            // The old sales are inserted straight into the table with gross amounts of 20 and 30
            // for the same patient, to act as open debts.
            int eski1 = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, hasta_id, cari_id, toplam_brut_fiyat) values (1, localtimestamp, @p0, @p0, 20) returning id", hasta);
            int eski2 = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, hasta_id, cari_id, toplam_brut_fiyat) values (1, localtimestamp, @p0, @p0, 30) returning id", hasta);
            // A sale of 50 paid with 15 cash and 70 card: the 35 above it pays old debts of 20 and 30 in their order.
            var request = PerakendeSatis(hasta, Kalem(urun, 2, 25m));
            request.HastaCariHareketKaydet = true;
            request.CariHareket.Add(new ralsarel_tbl_cari_hareket_v2 { cari_id = hasta, islem_tipi = 2, odeme_tipi = 1, tutar = 15m, tarih = DateTime.Now });
            request.CariHareket.Add(new ralsarel_tbl_cari_hareket_v2 { cari_id = hasta, islem_tipi = 2, odeme_tipi = 2, tutar = 70m, tarih = DateTime.Now });
            // The old sales are listed with their remaining debt, in the order they should be
            // paid.
            request.OdemeYapilanBorcSatislar = new List<EskiVeresiyeTahsilatBilgi>
            {
                new EskiVeresiyeTahsilatBilgi { Hasta_Id = hasta, SatisNo = eski1, KalanBorc = 20m },
                new EskiVeresiyeTahsilatBilgi { Hasta_Id = hasta, SatisNo = eski2, KalanBorc = 30m }
            };
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(request);
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);

            // Worked numbers: the payments total 15 + 70 = 85 against a sale of 50, leaving 35.
            // The first old sale takes its full 20 and the second gets the remaining 15, not its
            // full 30. coalesce returns 0 when a sale received nothing.
            const string odenen = "select coalesce(sum(tutar), 0) from ralsarel_tbl_cari_hareket_v2 where islem_id = @p0 and aciklama = 'GEÇMİŞ VERESİYE ODEME'";
            Assert.Equal(20m, Dec(odenen, eski1));
            Assert.Equal(15m, Dec(odenen, eski2));
        }

        [Fact]
        public void DeletingAnUnknownSaleFailsWithTheDatabasesMessage()
        {
            // The id −7 matches no sale; the response must fail with text containing "bulunamadı".
            var response = Run<SatisFaturaDeleteResponse, SatisFaturaDeleteTransaction>(new SatisFaturaDeleteRequest { faturaId = -7 });
            Assert.False(response.IsTransactionSuccess);
            Assert.Contains("bulunamadı", response.ErrorMessageText);
        }

        [Fact]
        public void ADeleteThatFindsNoSaleLeavesTheCampaignAndSetCountsAsTheyWere()
        {
            // A line whose sale another terminal has just deleted: its campaign use and set sale are
            // reversed, then the delete finds no sale.
            int satisId = -UniqueNumber(), urun = NewProduct();
            // The campaign starts at count 3 and amount 45, and the line records an applied count
            // of 3 and amount of 45. The set has sold 2 of 5, and the line's quantity is 2.
            int kampanya = Int("insert into ralsarel_tbl_kampanya (adi, mevcut_adet, mevcut_tutar) values (@p0, 3, 45) returning id", "SATIS TEST " + Unique());
            int kofre = Int("insert into ralsarel_tbl_kofre_bilgi (kofre_adi, toplam_adet, satilan_adet) values (@p0, 5, 2) returning id", "SATIS TEST " + Unique());
            Execute("insert into ralsarel_tbl_kofre_urun (kofre_id, urun_id, urun_adet) values (@p0, @p1, 1)", kofre, urun);
            Execute("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, kampanya, kampanya_id, kampanya_uygulama_adet, kampanya_uygulama_tutar, kofre, kofre_id) " +
                    "values (@p0, @p1, 2, true, @p2, 3, 45, true, @p3)", satisId, urun, kampanya, kofre);

            // The delete fails, and the campaign count stays 3 and the set's sold count stays 2,
            // so the reversal is not kept.
            Assert.False(Run<SatisFaturaDeleteResponse, SatisFaturaDeleteTransaction>(new SatisFaturaDeleteRequest { faturaId = satisId }).IsTransactionSuccess);
            Assert.Equal(3, Int("select mevcut_adet from ralsarel_tbl_kampanya where id = @p0", kampanya));
            Assert.Equal(2, Int("select satilan_adet from ralsarel_tbl_kofre_bilgi where id = @p0", kofre));
            // The hand-inserted line belongs to no sale, so the test removes it itself.
            Execute("delete from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id = @p0", satisId);
        }

        [Fact]
        public void DeletingByATransactionNumberThatNoSaleHasFails()
        {
            // A "YOK" number with a unique suffix belongs to no sale.
            var response = Run<SatisFaturaDeleteResponse, SatisFaturaDeleteTransaction>(new SatisFaturaDeleteRequest { islemNo = "YOK" + Unique() });
            Assert.False(response.IsTransactionSuccess);
        }

        [Fact]
        public void ASaleWithoutADiagnosisListIsSavedAndEdited()
        {
            int urun = NewProduct(10);
            var sale = PerakendeSatis(0, Kalem(urun, 1, 25m));
            // TeshisList is null on the insert and again on the update, and the patient is 0.
            sale.TeshisList = null;
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(sale);
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            // Stock goes 10 − 1 = 9; the edit raises the line to 2 and the stock ends at 8, so
            // only the difference of 1 is taken.
            Assert.Equal(9, Stock(urun));

            var edit = PerakendeSatis(0, Kalem(urun, 2, 25m));
            edit.SatisFaturaBilgi.id = saved.SatisFaturaId;
            edit.TeshisList = null;
            var updated = Run<SatisFaturaInsertResponse, SatisFaturaUpdateTransaction>(edit);
            Assert.True(updated.IsTransactionSuccess, updated.ErrorMessageText);
            Assert.Equal(8, Stock(urun));
        }

        [Fact]
        public void ASaleEditedForAUserMissingFromTheUserListIsSaved()
        {
            int urun = NewProduct(10);
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(0, Kalem(urun, 1, 25m)));
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);

            var edit = PerakendeSatis(0, Kalem(urun, 2, 25m));
            edit.SatisFaturaBilgi.id = saved.SatisFaturaId;
            // The editing user id is short.MaxValue; the edit must still succeed and move stock
            // from 9 to 8.
            edit.DegistirilenKullaniciId = short.MaxValue;
            var updated = Run<SatisFaturaInsertResponse, SatisFaturaUpdateTransaction>(edit);
            Assert.True(updated.IsTransactionSuccess, updated.ErrorMessageText);
            Assert.Equal(8, Stock(urun));
        }

        [Fact]
        public void ASaleIsEditedLinesAndStockFollow()
        {
            // An over-the-counter sale (no account).
            int urunA = NewProduct(10), urunB = NewProduct(5), urunC = NewProduct(4), hasta = 0;
            var qr = NewQr(urunA);
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(hasta, Kalem(urunA, 2, 25m, qr.qr_code_id), Kalem(urunB, 1, 40m)));
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);

            // The edit keeps product A (now 3, with its QR code), drops B and adds C.
            var kalemA = Kalem(urunA, 3, 25m);
            // The QR code is put back on the kept line, so after the edit it is still linked to a
            // line of this sale, which the count of 1 below confirms.
            kalemA.QrCodeList = new List<ralsarel_tbl_qr_kod> { qr };
            var edit = PerakendeSatis(hasta, kalemA, Kalem(urunC, 1, 15m));
            edit.SatisFaturaBilgi.id = saved.SatisFaturaId;
            var updated = Run<SatisFaturaInsertResponse, SatisFaturaUpdateTransaction>(edit);
            Assert.True(updated.IsTransactionSuccess, updated.ErrorMessageText);
            Assert.Equal(saved.SatisFaturaId, updated.SatisFaturaId);

            // A goes 10 − 3 = 7, B returns to its full 5 because its line was dropped, and C goes
            // 4 − 1 = 3.
            Assert.Equal(7, Stock(urunA));
            Assert.Equal(5, Stock(urunB));
            Assert.Equal(3, Stock(urunC));
            var listed = Run<SatisFaturaListSelectByIdListResponse, SatisFaturaListSelectByIdListTransaction>(new SatisFaturaListSelectByIdListRequest { SatisFaturaIdList = new List<int> { saved.SatisFaturaId } });
            // OrderBy on x == urunC sorts false before true, so A comes before C whatever order
            // the rows come back in.
            Assert.Equal(new[] { urunA, urunC }, listed.FaturaKalemList.Select(k => k.urun_id).OrderBy(x => x == urunC));
            // The new gross is 3 × 25 + 15 = 90, the same total as before the edit.
            Assert.Equal(90m, listed.FaturaList.Single().toplam_brut_fiyat);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod q join ralsarel_tbl_satis_fatura_kalem k on k.id = q.satis_fatura_kalem_id where q.qr_code_id = @p0 and k.satis_fatura_id = @p1", qr.qr_code_id, saved.SatisFaturaId));
            // The edit is logged (operation 8) after the saving (7).
            var log = Run<SatisLogGetirResponse, SatisLogSelectTransaction>(new SatisLogGetirRequest { SatisFaturaId = saved.SatisFaturaId });
            Assert.Equal(new[] { 7, 8 }, log.UserLogList.Select(l => l.operation_type));
        }

        [Fact]
        public void ASaleCancelledBeforeSavingIsKeptAmongTheDeletedSales()
        {
            // The new user row gives an id that the deleted-sales filter can match exactly.
            int urun = NewProduct(3), hasta = NewPatient(), kullanici = Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi) values (@p0) returning id", "iptal" + Unique());
            // Only the line entity is taken from Kalem: 2 × 12.5.
            var kalem = Kalem(urun, 2, 12.5m).SatisKalemBilgi;
            var cancelled = Run<IptalSatisInsertResponse, IptalSatisInsertTransaction>(new IptalSatisInsertRequest
            {
                SatisFaturaKalemler = new List<ralsarel_tbl_satis_fatura_kalem> { kalem }, KullaniciId = kullanici, AcilmaTarih = DateTime.Now, HastaId = hasta, SatisTipi = 1
            });
            Assert.True(cancelled.IsTransactionSuccess);
            // Stock stays at 3, so a sale cancelled before saving takes nothing from stock.
            Assert.Equal(3, Stock(urun));

            var listed = Run<DeletedSatisFaturaSelectByFilterResponse, DeletedSatisFaturaSelectByFilterTransaction>(new DeletedSatisFaturaSelectByFilterRequest
            {
                StartDate = DateTime.Today, EndDate = DateTime.Today, IslemTipi = 1, UserId = kullanici, UrunId = urun
            });
            // The cancelled sale is listed among deleted sales as "İptal Satış", with a gross of 2
            // × 12.5 = 25.
            var satir = listed.FilteredList.Single();
            Assert.Equal("İptal Satış", satir.aciklama);
            Assert.Equal(25m, satir.toplam_brut_fiyat);
            var kalemler = Run<DeletedSatisKalemGetByFaturaIdResponse, DeletedSatisKalemSelectByFaturaIdTransaction>(new DeletedSatisKalemGetByFaturaIdRequest { SatisFaturaId = satir.id });
            // Its single line keeps the quantity of 2.
            Assert.Equal(2, kalemler.SatisFaturaKalemler.Single().SatisKalemBilgi.verilen_adet);
        }
    }
}
