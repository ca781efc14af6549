/*
 * Tests what the account and product cards read back from the database. Each test seeds its rows
 * with plain SQL, or writes them through a transaction, and then runs the listing, selecting or
 * deleting transactions directly. The assertions fix the shape of their results: the counts, the
 * labels, the derived totals, the row order, and which inputs report failure instead of an empty
 * result. Unique numbers keep rows from one run apart from rows that earlier runs left in the
 * shared database.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Current;
using RALSAREL.Business.Transactions.Commercial.Current.Bank;
using RALSAREL.Business.Transactions.Commercial.Current.Product.ProductImage;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using Xunit;
using static RALSAREL.Tests.CurrentAccounts.CurrentAccountsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>
    /// What the account and product cards list beside the accounts: product images, companies, e-invoice
    /// matches, customer and diagnosis groups, bundles, an account's invoiced sales and a patient's drugs.
    /// </summary>
    public class CardListTests
    {
        public CardListTests()
        {
            // xUnit builds a new instance for every test, so each test connects before it touches
            // the database.
            TestSupport.ConnectDatabase();
        }

        [Fact]
        public void ProductImageIsAddedFoundEditedAndDeleted()
        {
            // The barcode gets a fresh unique suffix, so this run's product row is new even if
            // earlier runs left theirs behind.
            int urunId = Int("insert into ralsarel_tbl_mustahzar_temel (urun_adi, urun_barkod) values ('Resimli Ürün', @p0) returning urun_id", "869" + UniqueNumber());
            var resim = new ralsarel_tbl_urun_resim { urun_id = urunId, resim_dosya = "iVBORw0KGgo=", resim_adi = "on.png" };
            // The insert response hands back the stored object, and its generated resim_id is the
            // key for every later select, update and delete here.
            int id = ((ralsarel_tbl_urun_resim)Run<ObjectInsertResponse, UrunResimInsertTransaction>(new ObjectInsertRequest { InsertItem = resim }).InsertedItem).resim_id;
            Assert.True(id > 0);

            var byId = (ObjectSelectByIdResponse)new UrunResimSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            // The image string must come back unchanged from a select by id.
            Assert.Equal("iVBORw0KGgo=", ((ralsarel_tbl_urun_resim)byId.SelectedByIdItem).resim_dosya);
            var byProduct = (ProductImageResponse)new UrunResimSelectByUrunId().ExecuteTransaction(new ProductImageRequest { urun_id = urunId });
            // Exactly one image is expected under the new product, and it keeps the name given on
            // insert.
            Assert.Equal("on.png", Assert.Single(byProduct.patientImage).resim_adi);
            Assert.Contains((ralsarel_tbl_urun_resim[])((ObjectSelectAllResponse)new UrunResimSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest())).SelectedAllItem, r => r.resim_id == id);

            // The update needs the generated id set on the object, or it would not point at the
            // inserted row.
            resim.resim_id = id;
            resim.resim_adi = "arka.png";
            Assert.True(Run<ObjectUpdateResponse, UrunResimUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = resim }).IsTransactionSuccess);
            Assert.Equal("arka.png", Scalar("select resim_adi from ralsarel_tbl_urun_resim where resim_id = @p0", id));
            Assert.True(Run<ObjectDeleteResponse, UrunResimDeleteTransaction>(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            // After the delete, both lookups report failure rather than an empty success.
            Assert.False(new UrunResimSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id }).IsTransactionSuccess);
            Assert.False(new UrunResimSelectByUrunId().ExecuteTransaction(new ProductImageRequest { urun_id = urunId }).IsTransactionSuccess);
        }

        [Fact]
        public void CompaniesMatchesAndGroupsAreListed()
        {
            // The code lands somewhere in 280000 to 289999 and is then used as the firma_id of the
            // two products below.
            int kod = 280000 + UniqueNumber() % 10000;
            Scalar("insert into ralsarel_tbl_firma (kod, madde) values (@p0, @p1)", kod, "Ecza " + kod);
            Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_adi, firma_id) values ('F1', @p0), ('F2', @p0)", kod);
            var firma = ((RalsarelFirma[])((ObjectSelectAllResponse)new FirmaSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest())).SelectedAllItem).Single(f => f.kod == kod);
            // The company's firma_id equals its code, and urun_adet counts its two products as a
            // long. SearchText is the name upper-cased, so "Ecza 281234" becomes "ECZA 281234".
            Assert.Equal((kod, 2L, "ECZA " + kod), (firma.firma_id, firma.urun_adet, firma.SearchText));

            int cariId = NewPatient("Efatura" + UniqueNumber());
            Scalar("insert into ralsarel_tbl_efatura_eslestirme (cari_id, e_fatura_sistemi_kodu, xml_aktarim_aktif) values (@p0, 'EDM', true)", cariId);
            var eslestirme = (ralsarel_tbl_efatura_eslestirme[])((ObjectSelectAllResponse)new EFaturaEslestirmeSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest())).SelectedAllItem;
            // The mapping list holds every patient's mappings, so the check filters it to this
            // patient and expects exactly one row.
            Assert.Equal("EDM", Assert.Single(eslestirme, e => e.cari_id == cariId).e_fatura_sistemi_kodu);

            int musteri = NewGroup("Müşteri " + UniqueNumber());
            int teshis = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi) values (@p0) returning id", "Teşhis " + UniqueNumber());
            // Customer groups and diagnosis groups come from separate tables, so their ids can
            // coincide; each check pairs the id with its group label.
            var gruplar = (ralsarel_view_hasta_musteri_grup[])((ObjectSelectAllResponse)new MusteriTeshisGrupSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest())).SelectedAllItem;
            Assert.Contains(gruplar, g => g.id == musteri && g.grup == "Müşteri Grubu");
            Assert.Contains(gruplar, g => g.id == teshis && g.grup == "Teşhis Grubu");
        }

        [Fact]
        public void ABundleIsDeletedWithItsProducts()
        {
            int kofreId = Int("insert into ralsarel_tbl_kofre_bilgi (kofre_adi, toplam_adet) values (@p0, 3) returning id", "Kofre " + UniqueNumber());
            // Two product lines are hung on the bundle; the product ids 1 and 2 are not created
            // here.
            Scalar("insert into ralsarel_tbl_kofre_urun (kofre_id, urun_id, urun_adet) values (@p0, 1, 2), (@p0, 2, 1)", kofreId);
            var kofre = new ralsarel_tbl_kofre_bilgi { id = kofreId, kofre_adi = "Kofre" };
            // The delete reads the bundle from DeleteItem, not from the request's id.
            Assert.True(Run<ObjectDeleteResponse, KofreDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = kofre }).IsTransactionSuccess);
            // The two counts are added, so a single zero proves that the bundle row and both of
            // its product lines are gone.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_kofre_urun where kofre_id = @p0", kofreId) + Int("select count(*) from ralsarel_tbl_kofre_bilgi where id = @p0", kofreId));
            // Another kind of item: nothing to delete.
            Assert.False(new KofreDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = new ralsarel_tbl_cari_banka() }).IsTransactionSuccess);
        }

        [Fact]
        public void AnAccountsInvoicedSalesAreListedByPeriodAndKind()
        {
            int kurumId = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values (@p0) returning id", "Faturalı Kurum " + UniqueNumber());
            // The sale's net total is 118 with 18 of VAT; the second sale has no VAT amount.
            int satis = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, cari_id, toplam_net_fiyat, kdv_tutar) values (1, '2024-05-03', @p0, 118, 18) returning id", kurumId);
            int iptal = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, cari_id, toplam_net_fiyat) values (1, '2024-05-04', @p0, 50) returning id", kurumId);
            string no = "FT" + UniqueNumber();
            // The issued invoice points at the sale through islem_id and adds a service fee of 2.
            Scalar("insert into ralsarel_tbl_kesilen_fatura (fatura_no, fatura_tarihi, islem_tipi, islem_id, iptal_mi, fatura_baslik, hizmet_bedeli) values (@p0, '2024-05-03', 1, @p1, false, 'Kurum', 2)", no, satis);
            Scalar("insert into ralsarel_tbl_kesilen_fatura (fatura_no, fatura_tarihi, islem_tipi, islem_id, iptal_mi) values ('IPTAL', '2024-05-04', 1, @p0, true)", iptal);

            var request = new CariFaturaSelectByCariIdObjectsRequest { CariId = kurumId, BaslangicTarihi = new DateTime(2024, 5, 1), BitisTarihi = new DateTime(2024, 5, 3), FaturaTuru = 1 };
            // The period ends on the 3rd, and only one row is expected, so the cancelled invoice
            // dated the 4th is not listed.
            var fatura = Assert.Single(((CariFaturaSelectByCariIdObjectsResponse)new CariFaturaSelectByCariIdTransaction().ExecuteTransaction(request)).FaturaList);
            // The amount is the net total plus the fee, 118 + 2 = 120. The VAT comes from the
            // sale, islem_no is the sale id and kurum_tipi is 6.
            Assert.Equal((no, 120m, 18m, satis, 6), (fatura.fatura_no, fatura.tutar, fatura.kdv_tutar, fatura.islem_no, fatura.kurum_tipi));
            request.FaturaTuru = 6;
            var response = (CariFaturaSelectByCariIdObjectsResponse)new CariFaturaSelectByCariIdTransaction().ExecuteTransaction(request);
            Assert.True(response.IsTransactionSuccess);
            // For invoice kind 6 the call still succeeds, but the list is null rather than an
            // empty array.
            Assert.Null(response.FaturaList);
        }

        [Fact]
        public void APatientsDrugsAndEarlierMedulaDrugsAreListed()
        {
            int hastaId = NewPatient("Ilacli" + UniqueNumber());
            int urunId = Int("insert into ralsarel_tbl_mustahzar_temel (urun_adi) values ('Eski İlaç') returning urun_id");
            string kayitli = "E" + UniqueNumber(), kayitsiz = "E" + UniqueNumber();
            // Three old drug rows: two prescriptions in 2024 and one, numbered 'X', in 2023.
            Scalar("insert into ralsarel_tbl_eski_ilaclar (hasta_id, recete_no, ilac_id, ilac_adi, recete_tarihi, ilac_alim_tarihi, adet) values " +
                   "(@p0, @p1, @p3, 'Eski İlaç', '2024-02-01', '2024-02-01', 1), (@p0, @p2, @p3, 'Eski İlaç', '2024-03-01', '2024-03-01', 2), (@p0, 'X', @p3, 'Eski İlaç', '2023-01-01', '2023-01-01', 1)",
                   hastaId, kayitli, kayitsiz, urunId);
            // Only the first prescription number is tied to a sale's prescription record; the
            // second is left unmatched.
            Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, erecete_no) values (@p0, @p1, @p2)", NewSale(hastaId, 0, new DateTime(2024, 2, 1)), hastaId, kayitli);

            var all = (ralsarel_view_dozaj_takip[])((ObjectSelectAllResponse)new HastaIlacSelectTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = hastaId })).SelectedAllItem;
            // The plain listing takes no dates, so all three rows come back.
            Assert.Equal(3, all.Length);
            var eski = (ralsarel_view_dozaj_takip_recete_kontrol[])((ObjectSelectAllResponse)new HastaEskiIlacSelectTransaction().ExecuteTransaction(
                new ObjectSelectByDateAndIdRequest { id = hastaId, tarihBaslangic = new DateTime(2024, 1, 1), tarihBitis = new DateTime(2024, 12, 31) })).SelectedAllItem;
            // The 2024 range drops the 2023 row. The expected order puts March's prescription
            // before February's, and only the number found in the sale's prescription records is
            // marked as registered.
            Assert.Equal(new[] { (kayitsiz, false), (kayitli, true) }, eski.Select(e => (e.recete_no, e.recete_kayitlimi)));
            // An id of -1 matches no patient and is expected to report failure.
            Assert.False(new HastaIlacSelectTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = -1 }).IsTransactionSuccess);
        }
    }
}
