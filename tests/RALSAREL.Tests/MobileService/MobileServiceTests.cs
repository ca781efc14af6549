/*
 * Runs the mobile service's hub functions against a hub server and the test database. One
 * MobileServiceFixture, shared by every test of the class, starts the hub at the MobileHubUrl
 * setting, connects the service through HubHelper and waits for the connection. Each test first
 * deletes and then inserts rows with fixed ids, so a rerun starts from the same data. It then
 * calls a hub function through Request and checks ResponseStatus and the fields of the JSON
 * answer. Dispose stops the service's connection before it disposes the hub.
 */
using MobileHub;
using Newtonsoft.Json.Linq;
using RALSAREL.Utilities.MobileService.Helpers;
using RALSAREL.Utilities.MobileService.Objects;
using System;
using System.Configuration;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.MobileService
{
    /// <summary>
    /// The mobile service connected to the stand-in hub (stubs/MobileHub) and to the test database
    /// (PGHOST/PGPORT/PGUSER/PGPASSWORD/PGDATABASE), once for all tests of this file.
    /// </summary>
    public class MobileServiceFixture : IDisposable
    {
        /// <summary>
        /// The same server sends every request and collects every answer for all tests in the
        /// class.
        /// </summary>
        public MobileHubServer Hub { get; }

        public MobileServiceFixture()
        {
            TestSupport.ConnectDatabase();

            // HubHelper and this stand-in take the hub's address from appSettings MobileHubUrl (App.config).
            var url = ConfigurationManager.AppSettings["MobileHubUrl"];
            // Fails the whole fixture at once, with a clear message, when the setting is missing.
            // Otherwise the hub would start at an empty address.
            Assert.False(string.IsNullOrEmpty(url), "appSettings MobileHubUrl is missing from the tests' App.config");
            Hub = new MobileHubServer(url);
            Hub.Start();
            // HubHelper.Connect connects the service side. WaitConnected then confirms within 30
            // seconds that the hub saw the connection, before any test sends a request.
            HubHelper.Connect();
            Assert.True(Hub.WaitConnected(TimeSpan.FromSeconds(30)));
        }

        public void Execute(string sql) => TestSupport.Execute(sql);

        /// <summary>Calls a hub function through the hub and returns the service's answer.</summary>
        public JToken Request(string method, params object[] args)
        {
            // Send returns the request's guid. WaitAnswer picks out the answer carrying that guid
            // and returns null after 30 seconds, which fails the test.
            var guid = Hub.Send(method, args);
            var answer = Hub.WaitAnswer(guid, TimeSpan.FromSeconds(30));
            Assert.NotNull(answer);
            return answer;
        }

        public void Dispose()
        {
            // Stops the service's connection first and only then disposes the hub it is connected
            // to.
            HubHelper.Connection.Stop();
            Hub.Dispose();
        }
    }

    public class MobileServiceTests : IClassFixture<MobileServiceFixture>
    {
        private readonly MobileServiceFixture service;

        public MobileServiceTests(MobileServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void SaleInformationAnswersTheSalesOfThePeriod()
        {
            // The deletes run children first (collection, sale, patient) so foreign keys hold on
            // reruns. The reinserted sale has a gross of 45.50 and a patient share of 40,
            // collected as 40 with payment type 1.
            service.Execute(@"delete from ralsarel_tbl_kasa_tahsilat where satis_fatura_id = 97001;
                delete from ralsarel_tbl_satis_fatura where id = 97001; delete from ralsarel_tbl_cari_hasta where id = 97002;
                insert into ralsarel_tbl_cari_hasta (id, adi, soyadi) values (97002, 'Deneme', 'Hasta');
                insert into ralsarel_tbl_satis_fatura (id, islem_tipi, satis_tarih, hasta_id, toplam_brut_fiyat, hasta_payi)
                values (97001, 1, '2001-02-03 10:00', 97002, 45.50, 40);
                insert into ralsarel_tbl_kasa_tahsilat (satis_fatura_id, islem_tarihi, cari_hasap_odeme_turu, cari_hesap_tutar)
                values (97001, '2001-02-03 10:01', 1, 40);");

            // The start and end are the same day, and the sale falls on it.
            var answer = service.Request("GetSaleInformation", new DateTime(2001, 2, 3), new DateTime(2001, 2, 3));

            Assert.Equal((int)ResponseType.Succed, (int)answer["ResponseStatus"]);
            var sale = answer["SatisBilgi"].Single();
            Assert.Equal(97001, (int)sale["SatisFaturaId"]);
            // The answer joins the patient's first and last names with a space.
            Assert.Equal("Deneme Hasta", (string)sale["HastaAdi"]);
            Assert.Equal(45.50m, (decimal)sale["ToplamTutar"]);
            Assert.Equal(40m, (decimal)sale["TahsilEdilenTutar"]);
            // The sale's islem_tipi 1 is expected to come back as this retail label.
            Assert.Equal("Perakende Satış", (string)sale["SatisTipi"]);
        }

        [Fact]
        public void ProductActionAnswersTheInventoryValueAfterEachMovement()
        {
            // The first movement brings in 21 units at 25 each, a total of 525. The second (type
            // 10) takes out 1 unit at 25, leaving 20 units worth 500.
            service.Execute(@"delete from ralsarel_rpt_envanter_takip where urun_id = 97101;
                insert into ralsarel_rpt_envanter_takip (urun_id, islem_tipi, urun_miktar, urun_birim_maliyet, urun_toplam_maliyet,
                    islem_sonrasi_toplam_envanter_adet, islem_sonrasi_toplam_envanter_tutar, islem_tarihi, envanter_stok, fiili_stok)
                values (97101, 0, 21, 25, 525, 21, 525, '2001-03-01', 21, 21), (97101, 10, 1, 25, 25, 20, 500, '2001-03-02', 20, 20);");

            var answer = service.Request("GetProductAction", 97101, new DateTime(2001, 3, 1), new DateTime(2001, 3, 3));

            Assert.Equal((int)ResponseType.Succed, (int)answer["ResponseStatus"]);
            // Values after each movement, in date order: 525, then 500.
            Assert.Equal(new[] { 525m, 500m }, answer["HareketBilgi"].Select(x => (decimal)x["IslemSonrasiToplamEnvanter"]).ToArray());
        }

        [Fact]
        public void DailyCashierSplitsAPrivateInsurancePrescriptionsCardPaymentIntoItsShares()
        {
            // The sale has type 4, is on a prescription and is not Medula. Its prescription row
            // has shares of 10 and 6 and a price difference of 4, and it is paid with one
            // collection of type 2 for 30.
            service.Execute(@"delete from ralsarel_tbl_kasa_tahsilat where satis_fatura_id = 97201;
                delete from ralsarel_tbl_satis_recete where fatura_id = 97201; delete from ralsarel_tbl_satis_fatura where id = 97201;
                insert into ralsarel_tbl_satis_fatura (id, islem_tipi, satis_tarih, receteli, medulali) values (97201, 4, '2001-05-06 10:00', true, false);
                insert into ralsarel_tbl_satis_recete (fatura_id, mua_kat_payi_elden, rec_kat_payi_elden, fiyat_farki) values (97201, 10, 6, 4);
                insert into ralsarel_tbl_kasa_tahsilat (satis_fatura_id, islem_tarihi, cari_hasap_odeme_turu, cari_hesap_tutar)
                values (97201, '2001-05-06 10:01', 2, 30);");

            // The end is 23:59:59 so that the whole day is included.
            var answer = service.Request("GetDailyCashier", new DateTime(2001, 5, 6), new DateTime(2001, 5, 6, 23, 59, 59));

            Assert.Equal((int)ResponseType.Succed, (int)answer["ResponseStatus"]);
            var kasa = answer["CashierInformation"].Single();
            // The two private insurance share fields carry 10 and 6 from the prescription row, and
            // GenelKredi carries the full 30 of the card collection.
            Assert.Equal(new[] { 10m, 6m, 30m }, new[] { (decimal)kasa["OzelSigortaMKPKredi"], (decimal)kasa["OzelSigortaRKPKredi"], (decimal)kasa["GenelKredi"] });
        }

        [Fact]
        public void SaleInformationAnswersNullDataForAPeriodWithoutSales()
        {
            var answer = service.Request("GetSaleInformation", new DateTime(1901, 1, 1), new DateTime(1901, 1, 2));

            // A period with no sales answers NullData, with SatisBilgi either absent or JSON null.
            Assert.Equal((int)ResponseType.NullData, (int)answer["ResponseStatus"]);
            Assert.True(answer["SatisBilgi"] == null || answer["SatisBilgi"].Type == JTokenType.Null);
        }

        [Fact]
        public void InsertProductToShoppingCardAnswersServiceErrorWhenTheQueryFails()
        {
            // A basket line must name an existing product: the insert fails and the data layer throws.
            var answer = service.Request("GetInsertProductToShoppingCard", -97001, 2);

            // The failure reaches the caller as the ServiceError status in the answer, not as a
            // missing answer.
            Assert.Equal((int)ResponseType.ServiceError, (int)answer["ResponseStatus"]);
        }
    }
}
