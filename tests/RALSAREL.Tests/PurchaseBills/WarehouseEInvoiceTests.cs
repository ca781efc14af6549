/*
 * Runs a warehouse's e-invoices through the bill import against a local warehouse server. Each
 * test writes one bill as JSON to a temporary file, starts the server on a free port with that
 * file, and points StandInWarehouseService.BaseUrl at it. It then lists the Dilek bills through
 * the date-filtered select, fetches their details and checks how each line resolves to a product.
 * The first test matches a line by its code, saves the bill as a purchase, sees a second save
 * refused, and follows the bill's transferred and deleted states. The second resolves a line
 * through an extra barcode of a product flagged uts_urun.
 */
using RALSAREL.Business.Transactions.Ticari.EFatura;
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.EFatura;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Entegration.Bill.BaseEntegration.StandIn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.PurchaseBills.PurchaseBillsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>
    /// A warehouse's e-invoices come through the bill import from the local warehouse stand-in
    /// (stubs/BillWarehouse): listed, detailed, their products matched and saved as purchase bills.
    /// </summary>
    public class WarehouseEInvoiceTests
    {
        /// <summary>The DILEK warehouse's account (EFaturaHelper.CS_DILEK_ID) and e-invoice system.</summary>
        private const int Dilek = 23;

        /// <summary>
        /// Each test starts with the database connected, Tipler.BuildData run and login fields
        /// written on the Dilek row of ralsarel_tbl_cari_depo.
        /// </summary>
        public WarehouseEInvoiceTests()
        {
            ConnectDatabase();
            Tipler.BuildData();
            Scalar("update ralsarel_tbl_cari_depo set kullaniciadi = 'eczane', sifre = 'sifre', eczanekodu = '1234' where id = @p0", Dilek);
        }

        /// <summary>
        /// Lists the Dilek bills dated from a day before to a day after BillDate, passing
        /// filterIsTransported through. The tests use 1 for bills not transferred (deleted ones
        /// included) and 2 for transferred ones. A failed call fails the test with the response's
        /// error text.
        /// </summary>
        private static List<BillItem> List(int filterIsTransported)
        {
            var response = Run<EFaturaSelectWithDateResponse, EFaturaSelectWithDateTransaction>(new EFaturaSelectWithDateRequest
            {
                Cari = new ralsarel_tbl_efatura_eslestirme { cari_id = Dilek, e_fatura_sistem_id = Dilek },
                FilterStartDate = BillDate.AddDays(-1), FilterEndDate = BillDate.AddDays(1), FilterIsTransported = filterIsTransported
            });
            Assert.True(response.IsTransactionSuccess, response.ErrorMessageText);
            return response.EFaturaList.ToList();
        }

        /// <summary>
        /// Asks for the details of one bill and returns the single bill sent back. A line whose
        /// product has a match comes back with that urun_id; a line without one keeps 0.
        /// </summary>
        private static BillItem Detail(BillItem bill)
        {
            var response = Run<EFaturaSelectDetailsResponse, EFaturaSelectDetailsTransaction>(new EFaturaSelectDetailsRequest
            {
                SelectedFaturaList = new List<BillItem> { bill }, CariId = Dilek, CariTypeId = Dilek
            });
            Assert.True(response.IsTransactionSuccess, response.ErrorMessageText);
            return response.SelectedFaturaList.Single();
        }

        [Fact]
        public void AWarehousesBillIsDownloadedMatchedSavedAndSeenAsTransferred()
        {
            int urun = NewProduct();
            // The bill number and the barcode carry Unique() so each run writes rows no earlier
            // run has matched. Substring(0, 10) needs Unique to return at least ten characters.
            string faturaNo = "DLK" + Unique(), depoBarkod = "0" + "867" + Unique().Substring(0, 10);
            int port = TestSupport.FreePort();
            string data = Path.GetTempFileName();
            // The line's urun_efatura_kodu, "D-" + faturaNo, is the code the match below stores as
            // ozel_kod. Its urun_id of 0 leaves the product unknown until then.
            File.WriteAllText(data, "{\"bills\":{\"DILEK\":[{\"FaturaBasligi\":{\"fatura_no\":\"" + faturaNo + "\",\"fatura_tarih\":\"" + BillDate.ToString("yyyy-MM-dd") +
                "T00:00:00\",\"islem_tipi\":1,\"cari_tipi\":2,\"cari_id\":" + Dilek + ",\"toplam_net_fiyat\":30,\"toplam_brut_fiyat\":33},\"FaturaTuru\":\"NORMAL\"," +
                "\"OwnerCompany\":{\"Code\":\"" + Dilek + "\",\"Name\":\"DILEK\"},\"KalemListesi\":[{\"UrunBarkod\":\"" + depoBarkod + "\",\"UrunAdi\":\"DEPO URUNU\"," +
                "\"QRCodes\":[],\"KalemBilgi\":{\"urun_id\":0,\"mal_adet\":3,\"birim_net_fiyat\":10,\"toplam_net_tutar\":30,\"kdv_oran\":10,\"urun_efatura_kodu\":\"D-" + faturaNo + "\"}}]}]}}");
            // The listing and detail calls below reach this server through BaseUrl, so both the
            // server and the URL are set up before them.
            TestSupport.StartServer(BillWarehouseServer.Program.Main, port, port.ToString(), data);
            StandInWarehouseService.BaseUrl = "http://127.0.0.1:" + port + "/";

            var bill = List(1).Single(b => b.FaturaBasligi.fatura_no == faturaNo);
            Assert.Equal(0, Detail(bill).KalemListesi.Single().KalemBilgi.urun_id);

            // The line's product is matched once; the warehouse's barcode then finds it.
            var match = Run<EFaturaProductMatchResponse, AddNewEFaturaProductMatchTransaction>(new EFaturaProductMatchRequest
            {
                Eslestirme = new ralsarel_tbl_efatura_urun_es { ozel_kod = "D-" + faturaNo, efatura_sistem = Dilek, urun_id = urun }, Barkod = depoBarkod
            });
            Assert.True(match.IsTransactionSuccess);
            // The match is stored under the line's code with the chosen product. A second Detail
            // call then returns that product on the line.
            Assert.Equal(urun, Int("select urun_id from ralsarel_tbl_efatura_urun_es where ozel_kod = @p0", "D-" + faturaNo));
            var detailed = Detail(bill);
            Assert.Equal(urun, detailed.KalemListesi.Single().KalemBilgi.urun_id);

            // The bill is marked as an e-invoice transfer both on the request and on its header.
            // The account-movement and due lists are given empty.
            var request = new FaturaInsertRequest
            {
                FaturaBilgi = detailed.FaturaBasligi, Kalemler = detailed.KalemListesi, EFaturaAktarimi = true,
                CariHareket = new List<ralsarel_tbl_cari_hareket_v2>(), VadeList = new List<ralsarel_tbl_cari_hareket_v2>()
            };
            request.FaturaBilgi.efatura_aktarim = true;
            var saved = Run<FaturaInsertResponse, TopluFaturaInsertTransaction>(new TopluFaturaInsertRequest { FaturaListesi = new List<FaturaInsertRequest> { request } });
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            // The line's 3 units arrive as stock.
            Assert.Equal(3, Stock(urun));
            // The same bill is not transferred twice.
            request.FaturaBilgi.fatura_id = 0;
            // With fatura_id reset to 0 the retry is a new insert of the same bill. It fails, and
            // the stock stays at 3.
            Assert.False(Run<FaturaInsertResponse, TopluFaturaInsertTransaction>(new TopluFaturaInsertRequest { FaturaListesi = new List<FaturaInsertRequest> { request } }).IsTransactionSuccess);
            Assert.Equal(3, Stock(urun));

            // The transfer query finds the listed bill, reports it transferred and gives the
            // fatura_id that the deletion below uses.
            var aktarilmis = Run<AktarilmisFatraSorgulamaResponse, AktarilmisFaturaSorgulamaTransaction>(new AktarilmisFatraSorgulamaRequest { AktarimSorgulamaList = new List<BillItem> { bill } });
            Assert.True(aktarilmis.AktarilmisFaturaList.Single().efatura_aktarim);
            // Once saved, the bill appears under filter 2 and no longer under filter 1.
            Assert.Contains(List(2), b => b.FaturaBasligi.fatura_no == faturaNo);
            Assert.DoesNotContain(List(1), b => b.FaturaBasligi.fatura_no == faturaNo);

            // Deleted, the bill is listed again as a bill that was transferred and deleted.
            int faturaId = aktarilmis.AktarilmisFaturaList.Single().fatura_id;
            Assert.True(Run<FaturaDeleteSequentialResponse, FaturaDeleteSequentialTransaction>(new FaturaDeleteSequentialRequest { FaturaIdList = new List<int> { faturaId } }).IsTransactionSuccess);
            // After deletion the bill is back under filter 1 with SilinmisMi set, and its 3 units
            // leave the stock again.
            Assert.True(List(1).Single(b => b.FaturaBasligi.fatura_no == faturaNo).SilinmisMi);
            Assert.Equal(0, Stock(urun));
        }

        [Fact]
        public void ALineMatchedByItsBarcodeIsMarkedAsAUtsProduct()
        {
            // No match row is made here. The product is found through its active extra barcode in
            // ralsarel_tbl_ek_barkod, which equals the line's UrunBarkod. Its uts_urun flag then
            // makes the line UtsUrunmu.
            int urun = NewProduct();
            string faturaNo = "DLK" + Unique(), depoBarkod = "0" + "867" + Unique().Substring(0, 10);
            Scalar("update ralsarel_tbl_mustahzar_temel set uts_urun = true where urun_id = @p0", urun);
            Scalar("insert into ralsarel_tbl_ek_barkod (urun_id, urun_barkod, aktif) values (@p0, @p1, true)", urun, depoBarkod);
            int port = TestSupport.FreePort();
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "{\"bills\":{\"DILEK\":[{\"FaturaBasligi\":{\"fatura_no\":\"" + faturaNo + "\",\"fatura_tarih\":\"" + BillDate.ToString("yyyy-MM-dd") +
                "T00:00:00\",\"islem_tipi\":1,\"cari_tipi\":2,\"cari_id\":" + Dilek + ",\"toplam_net_fiyat\":10,\"toplam_brut_fiyat\":11},\"FaturaTuru\":\"NORMAL\"," +
                "\"OwnerCompany\":{\"Code\":\"" + Dilek + "\",\"Name\":\"DILEK\"},\"KalemListesi\":[{\"UrunBarkod\":\"" + depoBarkod + "\",\"UrunAdi\":\"UTS URUNU\"," +
                "\"QRCodes\":[],\"KalemBilgi\":{\"urun_id\":0,\"mal_adet\":1,\"birim_net_fiyat\":10,\"toplam_net_tutar\":10,\"kdv_oran\":10,\"urun_efatura_kodu\":\"D-" + faturaNo + "\"}}]}]}}");
            TestSupport.StartServer(BillWarehouseServer.Program.Main, port, port.ToString(), data);
            StandInWarehouseService.BaseUrl = "http://127.0.0.1:" + port + "/";

            // Detail alone resolves the product; no match transaction runs in this test.
            var kalem = Detail(List(1).Single(b => b.FaturaBasligi.fatura_no == faturaNo)).KalemListesi.Single();
            Assert.Equal(urun, kalem.KalemBilgi.urun_id);
            Assert.True(kalem.UtsUrunmu);
        }
    }
}
