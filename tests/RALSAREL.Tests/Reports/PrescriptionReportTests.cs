/*
 * Checks the prescription reports on sales that the Recete helper creates for one patient and one
 * user on the day gun. Each sale comes with its prescription row of a given colour and
 * institution. Tests add what each report reads through direct SQL (QR rows, diagnoses,
 * examination fees, prison flags, dose dates), run the report transaction and compare its rows
 * with the figures set up. Registers are narrowed by colour, institution, ATC code or prescription
 * id. Prison prescriptions are summed, listed per drug or merged, and priced for the summary
 * invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.Cezaevi;
using RALSAREL.Business.Transactions.Reports.DozajTakip;
using RALSAREL.Business.Transactions.Reports.ReceteRapor;
using RALSAREL.Business.Transactions.Reports.ZorunluRecete;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The prescription reports: the registers the law asks for (red and green, purple and orange, controlled
    /// drugs, anti-TNF, the prescription register), the report by institution and by drug, examination fees,
    /// prison prescriptions with their QR codes, dose tracking and the Medula invoice types.
    /// </summary>
    public class PrescriptionReportTests
    {
        private readonly DateTime gun = Day();
        private readonly int hastaId, userId;

        public PrescriptionReportTests()
        {
            TestSupport.ConnectDatabase();
            hastaId = NewPatient();
            userId = NewUser();
        }

        /// <summary>
        /// Creates a prescription sale at 10 o'clock on gun for the test's patient and user, then
        /// its prescription, and returns both ids. kurumId defaults to 0, which the institution
        /// filter below leaves out.
        /// </summary>
        private (int satis, int recete) Recete(string renk, int urunId, int adet = 1, decimal tutar = 30m, int kurumId = 0)
        {
            int satis = NewSale(gun.AddHours(10), hastaId, userId, true, 0m, (urunId, adet, tutar, 10m));
            return (satis, NewRecete(satis, hastaId, gun, renk, kurumId));
        }

        [Fact]
        public void TheRedRegisterListsTheRedPrescriptionsDrugsAndTakesTheEReport()
        {
            int kirmizi = NewProduct("Kırmızı");
            var (satis, _) = Recete("Kırmızı", kirmizi, 2);
            Recete("Yeşil", NewProduct("Yeşil"));
            Func<string, List<ralsarel_tmp_kirmizi_yesil_recete>> defter = renk => Run<YesilKirmiziReceteDefteriResponse, YesilKirmiziReceteDefteriSelectTransaction>(
                new YesilKirmiziReceteDefteriRequest { start_date = gun, end_date = gun, recete_tipi = renk }).ReceteList;
            // An empty colour lists both colours' rows. "Kırmızı" keeps only the red one, with its
            // 2 units.
            Assert.Equal(2, defter("").Count);
            var satir = Assert.Single(defter("Kırmızı"));
            Assert.Equal((2, "Kırmızı"), (satir.verilen_miktar, satir.recete_turu));
            Assert.StartsWith("RAPOR URUN", satir.verilen_ilac_adi);

            // The e-report number and date are written on the sale's line, found by
            // satis_fatura_id, and read back from the register.
            Assert.True(Run<YesilKirmiziReceteUpdateResponse, YesilKirmiziReceteUpdateTransaction>(new YesilKirmiziReceteUpdateRequest
            {
                YesilKirmiziUpdatedRecete = new ralsarel_tbl_satis_fatura_kalem { erapor_no = "ER" + satis, erapor_tarihi = gun, satis_fatura_id = satis }
            }).IsTransactionSuccess);
            satir = defter("Kırmızı").Single();
            Assert.Equal(("ER" + satis, gun), (satir.erapor_no, satir.erapor_tarih));

            var kontrole = Run<KontroleTabiIlaclarSelectResponse, KontroleTabiIlaclarSelectTransaction>(new KontroleTabiIlaclarSelectRequest { start_date = gun, end_date = gun }).ReceteList;
            // The controlled-drug list holds both colours, red first, with the year taken from
            // gun.
            Assert.Equal(new[] { "Kırmızı", "Yeşil" }, kontrole.Select(x => x.recete_turu));
            Assert.Equal(gun.Year, kontrole[0].yil);
        }

        [Fact]
        public void TheBloodProductRegisterShowsTheDiagnosisEnteredAndTheSerialsSold()
        {
            int mor = NewProduct("Mor");
            var (satis, recete) = Recete("Mor", mor);
            // The QR serial KAN1 is tied to the sale's line, so the register shows it as the
            // serial sold.
            Int("insert into ralsarel_tbl_qr_kod (urun_id, satis_fatura_kalem_id, seri_numarasi) values (@p0, (select id from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id = @p1), 'KAN1') returning qr_code_id", mor, satis);
            foreach (var teshis in new[] { "diz", "dirsek" })
            {
                Assert.True(Run<KanUrunuTeshisKanamaYeriInsertResponse, KanUrunuTeshisKanamaYeriInsertTransaction>(new KanUrunuTeshisKanamaYeriInsertRequest
                {
                    recete_id = recete, teshis_kanama_yeri = teshis, recete_tarih = gun, recete_turu = "Mor"
                }).IsTransactionSuccess);
            }
            // Saving twice for the same prescription leaves one row, and it holds the last
            // diagnosis, dirsek.
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_kan_urunu_teshis_kanama_yeri where recete_id = @p0", recete));
            var satir = Assert.Single(Run<KanUrunuReceteResponse, KanUrunuReceteSelectTransaction>(new KanUrunuReceteRequest { start_date = gun, end_date = gun, recete_tipi = "Mor" }).ReceteList);
            Assert.Equal((recete, "dirsek", "KAN1"), (satir.id, satir.teshis_kanama_yeri, satir.urun_seri_no));
            // An orange filter finds nothing, as only a purple prescription exists.
            Assert.Empty(Run<KanUrunuReceteResponse, KanUrunuReceteSelectTransaction>(new KanUrunuReceteRequest { start_date = gun, end_date = gun, recete_tipi = "Turuncu" }).ReceteList);
        }

        [Fact]
        public void TheAntiTnfAndPrescriptionRegistersListTheirDrugs()
        {
            var (_, recete) = Recete("Normal", NewProduct(atc: "L04AB02"));
            Recete("Normal", NewProduct(atc: "N02BE01"));
            // Only the product with ATC L04AB02 enters the anti-TNF register, where it is numbered
            // 1.
            var tnf = Run<AntiTnfReceteResponse, AntiTnfSelectTransaction>(new AntiTnfReceteRequest { start_date = gun, end_date = gun }).ReceteList;
            Assert.Equal(1, Assert.Single(tnf).sira_no);

            var defter = Run<ReceteKayitDefteriResponse, ReceteTakipDefteriSelectTransaction>(new ReceteKayitDefteriRequest { start_date = gun, end_date = gun }).ReceteList;
            // The prescription register numbers both prescriptions as the strings "1" and "2".
            // Narrowing by recete_id leaves just one.
            Assert.Equal(new[] { "1", "2" }, defter.Select(x => x.sira_no));
            Assert.Equal(recete, Assert.Single(Run<ReceteKayitDefteriResponse, ReceteTakipDefteriSelectTransaction>(
                new ReceteKayitDefteriRequest { start_date = gun, end_date = gun, recete_id = recete }).ReceteList).recete_id);
        }

        [Fact]
        public void ThePrescriptionReportGoesByInstitutionAndListsTheDrugsAndExaminationFees()
        {
            int kurum = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values (@p0) returning id", "Kurum " + UniqueNumber());
            int urun = NewProduct();
            // Only this prescription carries the institution. The second keeps kurumId 0 and drops
            // out of the institution report.
            var (satis, recete) = Recete("Normal", urun, 3, 45m, kurum);
            Recete("Normal", urun);
            var rapor = (ralsarel_view_recete_rapor[])Run<ObjectSelectAllResponse, ReceteRaporSelectTransaction>(new ReceteRaporRequest
            {
                ReceteStartDate = gun, ReceteEndDate = gun, KurumId = kurum
            }).SelectedAllItem;
            var satir = Assert.Single(rapor);
            Assert.Equal((satis, 45m, 3), (satir.satis_no, satir.psf_toplam, satir.adet));
            Assert.StartsWith("Kurum", satir.kurum_adi);

            var urunler = (ralsarel_view_recete_rapor_urun[])Run<ObjectSelectAllResponse, ReceteRaporUrunSelectTransaction>(new ReceteRaporRequest { ReceteStartDate = gun, ReceteEndDate = gun }).SelectedAllItem;
            // Without an institution filter, both prescriptions of the product show, with 3 and 1
            // units.
            Assert.Equal(new[] { 3, 1 }, urunler.Select(x => x.miktar));

            Int("insert into ralsarel_tbl_muayene (satis_id, katilim_ucreti, takip_no, takip_tarihi) values (@p0, 10, 'T1', @p1) returning id", satis, gun);
            Movement(hastaId, gun, tutar: 4, odemeTipi: 1, islemTipi: 2, islemId: satis);
            Movement(hastaId, gun, tutar: 20, odemeTipi: 2, islemTipi: 2, islemId: satis);
            var muayene = (ralsarel_view_muayene[])Run<ObjectSelectAllResponse, MuayeneRaporSelectTransaction>(new MuayeneRequest { SatisStartDate = gun, SatisEndDate = gun }).SelectedAllItem;
            // With a fee of 10, the report shows the cash 4 and only 6 of the card's 20, which is
            // the rest of the fee.
            Assert.Equal(("T1", 10m, 4m, 6m), muayene.Select(x => (x.takip_no, x.katilim_ucreti, x.nakit_alinan, x.kredi_karti_alinan)).Single());
        }

        [Fact]
        public void ThePrisonPrescriptionsAreSummedListedByDrugAndGiveTheirQrCodes()
        {
            int kurum = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values (@p0) returning id", "Cezaevi " + UniqueNumber());
            int urun = NewProduct();
            var birinci = Recete("Normal", urun, 2, 20m, kurum);
            var ikinci = Recete("Normal", urun, 1, 10m, kurum);
            // Marks both of the institution's prescriptions as prison prescriptions. The QR row
            // that follows belongs to the first sale's line.
            Int("update ralsarel_tbl_satis_recete set cezaevi_recete = true where id in (@p0, @p1) returning id", birinci.recete, ikinci.recete);
            Int("insert into ralsarel_tbl_qr_kod (urun_id, satis_fatura_kalem_id, global_ticaret_numarasi, seri_numarasi, parti_numarasi, miad) " +
                "values (@p0, (select id from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id = @p1), '08680000000001', 'SC1', 'P9', '2028-06-30') returning qr_code_id", urun, birinci.satis);

            var ozet = Run<CezaeviReceteOzetSelectResponse, CezaeviReceteOzetSelectTransaction>(new CezaeviReceteOzetSelectRequest { StartDate = gun, EndDate = gun, KurumId = kurum }).ResultList;
            // The summary gives one amount per prescription: 20 and 10.
            Assert.Equal(new[] { 20m, 10m }, ozet.Select(x => x.recete_tutari));

            var liste = new List<int> { birinci.recete, ikinci.recete };
            Func<bool, List<typ_cezaevi_recete_ozet>> cezaevi = birlestir => Run<CezaeviReceteListGetirResponse, CezaeviReceteListeTransaction>(
                new CezaeviReceteListGetirRequest { ReceteIdList = liste, ReceteIlacBirlestir = birlestir }).CezaeviReceteOzetList;
            Assert.Equal(new[] { 2, 1 }, cezaevi(false).Select(x => x.adet));
            // Listed apart, the prescriptions give 2 and 1 units. Merged, the same drug becomes
            // one row of 3 units for 30.
            Assert.Equal((3, 30m), cezaevi(true).Select(x => (x.adet, x.tutar)).Single());

            var karekod = Run<CezaEviKarekodListeObjectsSelectRespose, CezaEviReceteKarekodListeTransaction>(new CezaEviKarekodListeObjectsRequest { ReceteIdList = liste }).CezaEvi;
            var qr = Assert.Single(karekod).QrKod;
            // The QR fields come back as written, with miad read as a date.
            Assert.Equal(("08680000000001", "SC1", "P9", new DateTime(2028, 6, 30)), (qr.global_ticaret_numarasi, qr.seri_numarasi, qr.parti_numarasi, qr.miad));
        }

        [Fact]
        public void ThePrisonSummaryInvoiceDiscountsOnlyTheLinesItBills()
        {
            int kurum = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values (@p0) returning id", "Cezaevi " + UniqueNumber());
            var liste = new List<ralsarel_view_cezaevi_farkli_ozet>();
            // Two prison prescriptions without a patient name, each a drug of shelf price 50 sold for 30: the first
            // paid as Normal (2), the second in another way (1), which the invoice does not bill.
            foreach (int odemeTipi in new[] { 2, 1 })
            {
                // Patient id 0 leaves the prescription without a patient. The line then gets a
                // shelf price of 50 and the loop's payment choice.
                int satis = NewSale(gun.AddHours(10), 0, userId, true, 0m, (NewProduct(), 1, 30m, 10m));
                Int("update ralsarel_tbl_satis_fatura_kalem set receteli_satis_odeme_secimi = @p1, urun_gecerli_psf_fiyat = 50 where satis_fatura_id = @p0 returning id", satis, odemeTipi);
                liste.Add(new ralsarel_view_cezaevi_farkli_ozet { recete_id = NewRecete(satis, 0, gun, "Normal", kurum) });
            }

            var fatura = Run<RALSAREL.Common.BusinessMessages.CezaeviOzetFaturaResponse, RALSAREL.Business.Transactions.Ticari.Fatura.CezaeviOzetFaturaBilgiTransaction>(
                new RALSAREL.Common.BusinessMessages.CezaeviOzetFaturaRequest { ReceteListesi = liste, KurumBilgi = new ralsarel_view_cari { id = kurum, cariadi = "Cezaevi" } });
            Assert.True(fatura.IsTransactionSuccess, fatura.ErrorMessageText);
            // The VAT in 30 is 30 - 27.27 = 2.73, so the divisor is (100 + 2.73) / 100 = 1.0273.
            // The public discount is (50 - 30) / 1.0273 = 19.4685 at four places, taken from the
            // billed prescription alone.
            decimal kdvBolen = (100 + (30m - Math.Round(30m / 1.1m, 2))) / 100;
            Assert.Equal(Math.Round((50m - 30m) / kdvBolen, 4), Math.Round(fatura.KamuIndirimList.Single(x => x.IndirimBaslik.StartsWith("Kamu Kurum")).IndirimTutar, 4));
            // The KURUM İNDİRİMİ row is present and comes to 0 at four places.
            Assert.Equal(0m, Math.Round(fatura.KamuIndirimList.Single(x => x.IndirimBaslik == "KURUM İNDİRİMİ").IndirimTutar, 4));
        }

        [Fact]
        public void TheDoseTrackingListsTheDrugsRunningOutAndTheInvoiceTypesAreListed()
        {
            var (satis, _) = Recete("Normal", NewProduct());
            // The line may be given again five days on, and the dose report for that single day
            // lists the patient.
            Int("update ralsarel_tbl_satis_fatura_kalem set verilebilecegi_tarih = @p1 where satis_fatura_id = @p0 returning id", satis, gun.AddDays(5));
            var dozaj = (ralsarel_view_dozaj_takip[])Run<ObjectSelectAllResponse, DozajTakipSelectTransaction>(new DozajTakipRequest { StartDate = gun.AddDays(5), EndDate = gun.AddDays(5) }).SelectedAllItem;
            Assert.Equal(hastaId, Assert.Single(dozaj).hasta_id);

            string tip = "C Grubu " + UniqueNumber();
            // A unique invoice type is written on the prescription whose fatura_id is the sale. It
            // must then appear among the types FaturaTurSelectTransaction returns.
            Int("update ralsarel_tbl_satis_recete set medula_fatura_tipi = @p1 where fatura_id = @p0 returning id", satis, tip);
            Assert.Contains(tip, (string[])Run<ObjectSelectAllResponse, FaturaTurSelectTransaction>(new ObjectSelectAllRequest()).SelectedAllItem);
        }
    }
}
