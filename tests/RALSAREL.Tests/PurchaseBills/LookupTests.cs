/*
 * Checks the queries the bill screens use to find purchases, sales and product figures against the
 * connected database. Most tests seed their own rows first. Bills go through Save from
 * PurchaseBillsSupport, and sales, patients, codes and groups go in with plain SQL carrying Unique
 * values. Each test then runs the lookup transactions through Run and asserts on the rows it made.
 * Other tests share the database, so results are narrowed with Single on this test's ids, or
 * checked with Contains or a lower bound, rather than by exact counts of whole tables. The one
 * test that changes the session user restores the previous user in a finally block.
 */
using RALSAREL.Business.Transactions.Commercial.Bill.QrCode;
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Common.StaticData.Session;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.PurchaseBills.PurchaseBillsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>What the bill screens look up: bills by their lines, codes and products, sales, product figures.</summary>
    public class LookupTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the connection from TestSupport is set up
        /// before every test.
        /// </summary>
        public LookupTests() => ConnectDatabase();

        [Fact]
        public void APurchaseIsFoundByItsLinesCodesAndProducts()
        {
            // Two products give the bill two lines: one holding QR codes and one found later only
            // by its barcode.
            int depo = NewWarehouse(), urun = NewProduct(), diger = NewProduct();
            // Both codes take the product's barcode as their trade number, so they differ only by
            // serial.
            var qr = Qr(urun);
            var satilan = Qr(urun);
            var request = NewBill(depo, 1, Kalem(1, urun, 2, 10m, 0, qr, satilan), Kalem(2, diger, 1, 4m));
            int faturaId = Save(request);
            // Kalem set this id to the order number 1; after Save the test expects it to hold the
            // stored line id, which the line-based lookups below use.
            int kalemId = request.Kalemler[0].KalemBilgi.fatura_kalem_id;
            // Marks the second code as sold: it is linked to a new sale line, taken out of stock
            // and put at location 2. The serial is matched upper-cased, as the stored codes are
            // compared throughout these tests.
            Scalar("update ralsarel_tbl_qr_kod set satis_fatura_kalem_id = @p0, stokta_mi = false, bulundugu_yer = 2 where seri_numarasi = @p1",
                   NewSaleLine(urun), satilan.seri_numarasi.ToUpper());

            // The other product carries no code, so this finds the bill through its barcode alone.
            var byBarcode = Run<GetFaturaByQrBarcodResponse, GetFaturaByQrBarcodTransaction>(new GetFaturaByQrBarcodRequest { Barcod = Barcode(diger) });
            Assert.Equal(faturaId, byBarcode.Faturalar.Single().fatura_id);
            // Looks up by the trade and serial number of the code that is still unsold.
            var byQr = Run<GetFaturaByQrBarcodResponse, GetFaturaByQrBarcodTransaction>(new GetFaturaByQrBarcodRequest
            {
                QrCode = new ralsarel_tbl_qr_kod { global_ticaret_numarasi = qr.global_ticaret_numarasi, seri_numarasi = qr.seri_numarasi }
            });
            Assert.Equal(request.FaturaBilgi.fatura_no, byQr.Faturalar.Single().fatura_no);
            // The filter takes the code as one string built by QRObjectToCode rather than as
            // separate fields.
            var byFilterQr = Run<FaturaViewSelectByFilterResponse, FaturaViewSelectByFilterTransaction>(new FaturaSelectByFilterRequest
            {
                Filtre = new FaturaListesiFiltresi { KarekodNo = RALSAREL.Common.Helpers.QRObjectCreateHelper.QRObjectToCode(qr, true) }
            });
            Assert.Equal(faturaId, byFilterQr.FilteredList.Single().fatura_id);
            // Profitability is a percentage of cost. The 20 per unit is the default pharmacy price
            // of 22 less its 10% VAT, so (2 × 20 + 1 × 20 − 24) / 24 × 100 = 150.00.
            Assert.Equal(Math.Round((2 * 20m + 1 * 20m - 24m) / 24m * 100, 2), byFilterQr.FilteredList.Single().fatura_karlilik);

            Assert.Equal(faturaId, Run<FaturaSelectWithKalemIdResponse, FaturaSelectByKalemIdTransaction>(new FaturaSelectWithKalemIdRequest { FaturaKalemId = kalemId }).SelectedFatura.fatura_id);
            var kalemler = Run<FaturaKalemGetByFaturaIdResponse, FaturaKalemSelectByFaturaIdTransaction>(new FaturaKalemGetByFaturaIdRequest { FaturaId = faturaId }).FaturaKalemler;
            // Lines come back in the order they were entered.
            Assert.Equal(new[] { urun, diger }, kalemler.Select(k => k.urun_id));
            Assert.Equal(10m, kalemler[0].birim_maliyet);
            Assert.Equal(2, Run<FaturaKalemGetByFaturaIdListResponse, FaturaKalemSelectByFaturaIdList>(new FaturaKalemGetByFaturaIdListRequest { IDList = new List<int> { faturaId } }).FaturaKalemler.Count);
            // The warehouse is new, so this filter gives only this bill, as one row per line, each
            // carrying its line.
            var alimlar = Run<FaturaAlimSelectByFilterResponse, FaturaAlimSelectByFilterTransaction>(new FaturaSelectByFilterRequest { Filtre = new FaturaListesiFiltresi { CariAdiKodu = depo } });
            Assert.Equal(new[] { urun, diger }, alimlar.FilteredList.Select(f => f.kalem.urun_id));
            var withLines = Run<GetFaturaByIdListResponse, GetFaturaByIdListTransaction>(new GetFaturaByIdListRequest { FaturaIdList = new List<int> { faturaId } }).Faturalar.Single();
            Assert.Equal(2, withLines.FaturaKalemler.Length);
            // The whole table is shared with other tests, so only membership is checked.
            Assert.Contains(Run<ObjectSelectAllResponse, FaturaSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem.Cast<ralsarel_view_faturalar>(), f => f.fatura_id == faturaId);
            // Bills saved meanwhile by other tests can raise the last id, hence the lower bound.
            Assert.True((int)Run<ObjectSelectByIdResponse, FaturaSelectLasIdTransaction>(new ObjectSelectByIdRequest()).SelectedByIdItem >= faturaId);

            // All codes of the line come back, sold or not.
            var codes = Run<ObjectSelectAllResponse, QrCodeSelectByKalemIdTransaction>(new GetQrCodesByKalemIdRequest { FaturaKalemId = kalemId }).SelectedAllItem.Cast<ralsarel_tbl_qr_kod>();
            Assert.Equal(2, codes.Count());
            // Only the code still unsold is returned.
            var notSold = Run<ObjectSelectAllResponse, NotSoldQrCodeSelectByKalemIdTransaction>(new GetQrCodesByKalemIdRequest { FaturaKalemId = kalemId }).SelectedAllItem.Cast<ralsarel_tbl_qr_kod>();
            Assert.Equal(qr.seri_numarasi.ToUpper(), notSold.Single().seri_numarasi);
        }

        [Fact]
        public void APurchaseIsFoundByACodeWhoseExpiryComesLastInItsOwnPart()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            var qr = Qr(urun);
            int faturaId = Save(NewBill(depo, 1, Kalem(1, urun, 1, 10m, 0, qr)));
            // Uses the GS1 application identifiers. 01 (trade number) and 21 (serial) run
            // together, then 10 (lot) and 17 (expiry as yyMMdd) each follow in their own part
            // after an '&'. The serial must still be read out when the expiry is the last part.
            string karekod = "01" + qr.global_ticaret_numarasi + "21" + qr.seri_numarasi + "&10" + qr.parti_numarasi + "&17" + qr.miad.ToString("yyMMdd");
            var found = Run<FaturaViewSelectByFilterResponse, FaturaViewSelectByFilterTransaction>(new FaturaSelectByFilterRequest { Filtre = new FaturaListesiFiltresi { KarekodNo = karekod } });
            Assert.Equal(faturaId, found.FilteredList.Single().fatura_id);
        }

        [Fact]
        public void ABillFilterOnAnUnreadableQrCodeIsReportedAsFailed()
        {
            // A code cut short, as typed by hand, can't be read into a trade and serial number.
            var listed = Run<FaturaSelectByFilterResponse, FaturaSelectByFilterTransaction>(new FaturaSelectByFilterRequest { Filtre = new FaturaListesiFiltresi { KarekodNo = "0186" } });
            // A code this short yields neither number, so the view filter reports failure instead
            // of an empty list.
            Assert.False(listed.IsTransactionSuccess);
            // The purchase list filter treats the same code the same way.
            var alimlar = Run<FaturaAlimSelectByFilterResponse, FaturaAlimSelectByFilterTransaction>(new FaturaSelectByFilterRequest { Filtre = new FaturaListesiFiltresi { KarekodNo = "0186" } });
            Assert.False(alimlar.IsTransactionSuccess);
        }

        [Fact]
        public void ASaleIsFoundFromTheBillScreens()
        {
            int urun = NewProduct(stok: 5);
            // The patient has a unique surname; the summary later shows first name and surname
            // joined, starting 'Alış Test'.
            int hasta = Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi) values ('Alış', @p0) returning id", "Test" + Unique());
            int satis = NewSale(hasta);
            // This first line is kept for the code and the user row below. The second line of the
            // same product makes the sale 2 units at 25 each, the 50 checked in the summary.
            int kalem = NewSaleLine(urun, satis);
            NewSaleLine(urun, satis);
            string islemNo = "IS" + Unique(), faturaNo = "SF" + Unique();
            // The process number finds the sale through one transaction, and the e-prescription
            // number, the same value with an 'E' in front, finds it through the summary.
            Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, islem_no, erecete_no, islem_tarihi) values (@p0, @p1, @p2, @p3, @p4)",
                   satis, hasta, islemNo, "E" + islemNo, DateTime.Today);
            // An issued invoice number pointing at the sale's id, for the lookup by invoice
            // number.
            Scalar("insert into ralsarel_tbl_kesilen_fatura (fatura_no, fatura_tarihi, islem_tipi, islem_id) values (@p0, @p1, 1, @p2)", faturaNo, DateTime.Today, satis);
            var qr = Qr(urun);
            // A sold code at location 2 on the first sale line, so the sale can be found by code.
            Scalar("insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, seri_numarasi, urun_id, satis_fatura_kalem_id, bulundugu_yer) values (@p0, @p1, @p2, @p3, 2)",
                   qr.global_ticaret_numarasi, qr.seri_numarasi, urun, kalem);

            // Other sales in the shared database can match the same barcode or code, so the sale
            // is picked out by its id. Single still fails if the sale is missing or listed twice.
            Func<GetSatisFaturaByQrBarcodRequest, ralsarel_view_satis_liste> find = r => Run<GetSatisFaturaByQrBarcodResponse, GetSatisFaturaByQrBarcodTransaction>(r).Faturalar.Single(s => s.id == satis);
            Assert.Equal(islemNo, find(new GetSatisFaturaByQrBarcodRequest { QrCode = new ralsarel_tbl_qr_kod { global_ticaret_numarasi = qr.global_ticaret_numarasi, seri_numarasi = qr.seri_numarasi } }).islem_no);
            Assert.NotNull(find(new GetSatisFaturaByQrBarcodRequest { Barcod = Barcode(urun) }));
            Assert.Equal(faturaNo, find(new GetSatisFaturaByQrBarcodRequest { FaturaNo = faturaNo }).fatura_no);

            Assert.Equal(hasta, ((ralsarel_tbl_satis_fatura)Run<ObjectSelectByIdResponse, SatisFaturaSelectByFaturaIdTransaction>(new ObjectSelectByIdRequest { id = satis }).SelectedByIdItem).hasta_id);
            Assert.Equal(satis, ((ralsarel_tbl_satis_fatura)Run<ObjectSelectByIdResponse, SatisFaturaSelectByFaturaKalemIdTransaction>(new ObjectSelectByIdRequest { id = kalem }).SelectedByIdItem).id);
            // ReceteNo is matched against the process number, not the e-prescription number.
            Assert.Equal(satis, Run<SatisFaturaIdSelectByIslemNoResponse, SatisFaturaIdSelectByIslemNoTransaction>(new SatisFaturaIdSelectByIslemNoRequest { ReceteNo = islemNo }).FaturaId);
            var ozet = Run<SatisReceteOzetBilgiResponse, SatisReceteOzetBilgiGetirTransaction>(new SatisReceteOzetBilgiRequest { ReceteNumarasi = "E" + islemNo }).OzetBilgi;
            Assert.Equal(satis, ozet.SatisFaturaId);
            Assert.StartsWith("Alış Test", ozet.HastaAdi);
            var urunler = Run<SatisOzetBilgiResponse, SatisOzetBilgiSelectTransaction>(new SatisOzetBilgiRequest { SatisFaturaId = satis }).SatisOzetBilgiList.Single();
            Assert.Equal(2, urunler.verilen_adet);
            Assert.Equal(50m, urunler.gecerli_brut_satir_tutari);
            // The document view for the sale, whose issued invoice is dated today.
            var belge = (ralsarel_view_belge_bilgileri)Run<ObjectSelectByIdResponse, SatisFaturaBelgeSelectByFaturaIdTransaction>(new ObjectSelectByIdRequest { id = satis }).SelectedByIdItem;
            Assert.Equal(0, belge.belge_tipi_id);
            Assert.Equal(DateTime.Today, belge.belge_tarihi);

            // A user id from 900000 to 999998, because count mod 99999 lies in 0–99998. The row
            // below ties this user to the sale.
            int kullanici = 900000 + Int("select count(*) from ralsarel_tbl_satis_kullanici_bilgi") % 99999;
            Scalar("insert into ralsarel_tbl_satis_kullanici_bilgi (satis_fatura_id, satis_fatura_kalem_id, urun_id, urun_adet, kullanici_id) values (@p0, @p1, @p2, 1, @p3)", satis, kalem, urun, kullanici);
            // The session user is global, so it is restored in finally; later tests see the
            // previous user even when an assert fails.
            int previous = RalsarelSession.UserId;
            try
            {
                RalsarelSession.SetUserId(kullanici);
                // With Filtre, the last sale is looked up for the session user, and this sale
                // comes back through its user row.
                Assert.Equal(satis, Run<SatisFaturaSelectLastIdResponse, SatisFaturaSelectLastIdTransacion>(new SatisFaturaSelectLastIdRequest { Filtre = true }).Id);
                // Adding Receteli gives 0 for this user.
                Assert.Equal(0, Run<SatisFaturaSelectLastIdResponse, SatisFaturaSelectLastIdTransacion>(new SatisFaturaSelectLastIdRequest { Filtre = true, Receteli = true }).Id);
            }
            finally
            {
                RalsarelSession.SetUserId(previous);
            }
        }

        [Fact]
        public void TheProductsGroupProfitAndItsEquivalentsNearestExpiryAreGiven()
        {
            int urun = NewProduct(), esdeger = NewProduct();
            // The lookup by product id gives the 25% profit rate of the group the product is
            // placed in.
            int grup = Int("insert into ralsarel_tbl_urun_grup (grupadi, kar_oran) values (@p0, 25) returning id", "GRUP " + Unique());
            Scalar("insert into ralsarel_tbl_urun_grup_mustahzar_temel (urun_grup_id, urun_id) values (@p0, @p1)", grup, urun);
            Assert.Equal(25m, (decimal)Run<ObjectSelectByIdResponse, UrunGrupKarOraniSelectByIdTrasnsaction>(new ObjectSelectByIdRequest { id = urun }).SelectedByIdItem);

            string es = "ES" + Unique();
            // Both products join one equivalence group; @p2 is used for both rows.
            Scalar("insert into ralsarel_tbl_mustahzar_esgrup (urun_id, esgrup) values (@p0, @p2), (@p1, @p2)", urun, esdeger, es);
            // Two in-stock codes, both of the equivalent product, expiring 2027-01-31 and
            // 2026-12-31. The selected product has no codes of its own.
            Scalar("insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, seri_numarasi, urun_id, miad, stokta_mi) values ('0', @p0, @p1, '2027-01-31', true), ('0', @p2, @p1, '2026-12-31', true)",
                   "M1" + Unique(), esdeger, "M2" + Unique());
            // Asked about the selected product, the answer names the equivalent, the nearer of its
            // two expiries (2026-12-31) and the group.
            var miad = Run<UrunMiadListResponse, UrunMiadSelectTransaction>(new UrunMiadListRequest { UrunIdList = new List<int> { urun }, MiadList = new List<int> { 0 } }).UrunMiadList.Single();
            Assert.Equal(urun, miad.secili_urun_id);
            Assert.Equal(esdeger, miad.urun_id);
            Assert.Equal(new DateTime(2026, 12, 31), miad.miad);
            Assert.Equal(es, miad.esdeger);
        }
    }
}
