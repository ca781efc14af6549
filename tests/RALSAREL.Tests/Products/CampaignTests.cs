/*
 * Exercises the campaign and discount-group transactions end to end against the database. Each
 * test inserts through a transaction, reads back through the select transactions and also checks
 * the tables directly with TestSupport.Scalar. Test data uses product ids 2904xx, institution
 * 290001 and names that start with "TST ", which is what the constructor deletes. The constructor
 * runs before every test, so the tests do not depend on each other's order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RALSAREL.Business.Transactions.IndirimGruplari.IndirimGrup;
using RALSAREL.Business.Transactions.IndirimGruplari.KurumIndirimEslestirme;
using RALSAREL.Business.Transactions.Kampanya;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.IndirimGruplar;
using RALSAREL.Common.BusinessMessages.Kampanya;
using RALSAREL.Common.Objects.BusinessMessages.Kampanya;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Kampanya;
using Xunit;
using KampanyaItem = RALSAREL.Common.Objects.Kampanya.Kampanya;

namespace RALSAREL.Tests.Products
{
    /// <summary>Campaigns and discount groups matched to institutions, through the transactions.</summary>
    public class CampaignTests
    {
        public CampaignTests()
        {
            // xUnit builds a new instance for each test, so this cleanup runs before every test.
            // It removes the campaigns, campaign product groups and discount groups named "TST …"
            // and every discount mapping of institution 290001.
            ProductsSupport.Reset();
            TestSupport.Execute(@"delete from ralsarel_tbl_kampanya_urun_grup where grupadi like 'TST %'; delete from ralsarel_tbl_kampanya where adi like 'TST %';
                delete from ralsarel_tbl_kurum_indirim_eslestirme where kurum_id = 290001; delete from ralsarel_tbl_indirim_grup where indirim_adi like 'TST %'");
        }

        /// <summary>
        /// Only urun_id is set, because the campaign product and pool lists in these tests are
        /// given to the transactions by product id alone.
        /// </summary>
        private static ralsarel_view_mustahzar_static_data Urun(int id) => new ralsarel_view_mustahzar_static_data { urun_id = id };

        [Fact]
        public void ACampaignIsMadeFoundForASaleFilteredEditedAndDeleted()
        {
            // Three products with distinct roles: 290401 triggers the campaign, 290402 is the gift
            // promotion at 50 percent off and 290403 is the pool product. Their barcodes include
            // ProductsSupport.Run.
            ProductsSupport.Product(290401, "TST KAMPANYALI", "869" + ProductsSupport.Run + "0401", price: 10);
            ProductsSupport.Product(290402, "TST HEDIYE", "869" + ProductsSupport.Run + "0402", price: 5);
            ProductsSupport.Product(290403, "TST HAVUZ", "869" + ProductsSupport.Run + "0403", price: 7);
            // The window from yesterday to tomorrow keeps the campaign running on the test day,
            // and the sale lookup below relies on that.
            var kampanya = new KampanyaItem
            {
                adi = "TST IKI AL " + ProductsSupport.Run, KampanyaUrunKaynak = KampanyaItem.KampanyaUrunKaynakEnum.SeciliUrunGrup, asgari_adet = 2, iskonto_oran = 10, Tip = 1,
                baslangic_tarihi = DateTime.Today.AddDays(-1), bitis_tarihi = DateTime.Today.AddDays(1), bitis_tarihi_varmi = true,
                KampanyaUrunleri = new ObservableCollection<ralsarel_view_mustahzar_static_data> { Urun(290401) },
                PromosyonUrunleri = new ObservableCollection<Promotion> { new Promotion { urun_id = 290402, adet = 1, iskorn = 50 } },
                KampanyaHavuzUrunleri = new ObservableCollection<ralsarel_view_mustahzar_static_data> { Urun(290403) }
            };
            var inserted = (ObjectInsertResponse)new KampanyaInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = kampanya });
            Assert.True(inserted.IsTransactionSuccess);
            // The new id comes back on InsertedItem, cast back to the campaign type, and every
            // later step keys on it.
            int id = ((KampanyaItem)inserted.InsertedItem).id;

            // Reading by id must return the campaign product list and the promotion with its 50
            // percent rate.
            var read = (KampanyaItem)((ObjectSelectByIdResponse)new KampanyaSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedByIdItem;
            Assert.Equal(kampanya.adi, read.adi);
            Assert.Equal(290401, Assert.Single(read.KampanyaUrunleri).urun_id);
            var promotion = Assert.Single(read.PromosyonUrunleri);
            Assert.Equal(290402, promotion.urun_id);
            Assert.Equal(50m, promotion.iskorn);

            // A sale with one line for the campaign product 290401 only. The lookup has to find
            // the campaign from that line and bring its pool products with it.
            var sale = new KampanyaSelectByUrunRequest { Kalemler = new List<SatisFaturaKalemler> { new SatisFaturaKalemler { SatisKalemBilgi = new ralsarel_tbl_satis_fatura_kalem { urun_id = 290401 } } } };
            var forSale = (KampanyaSelectByUrunResponse)new KampanyaSelectByUrunTransaction().ExecuteTransaction(sale);
            // Other campaigns may run at the same time, so the check requires exactly one result
            // carrying this id, not a single result overall.
            var running = Assert.Single(forSale.Kampanyalar, k => k.id == id);
            Assert.Equal(290403, Assert.Single(running.HavuzUrunleri).urun_id);

            // A minimum-quantity range of 2 to 2 plus product 290401 matches the campaign's
            // asgari_adet of 2. Filtering by the gift product 290402 must not match it, because
            // promotion products do not count as campaign products.
            var filtered = (KampanyaSelectFilteredResponse)new KampanyaSelectFilteredTransaction().ExecuteTransaction(new KampanyaSelectFilteredRequest { AsgariAdetMin = 2, AsgariAdetMax = 2, UrunId = 290401 });
            Assert.Contains(filtered.KampanyaListesi, k => k.id == id);
            var other = (KampanyaSelectFilteredResponse)new KampanyaSelectFilteredTransaction().ExecuteTransaction(new KampanyaSelectFilteredRequest { UrunId = 290402 });
            // The null coalescing lets the check pass when no campaign matches and the list comes
            // back null.
            Assert.DoesNotContain(other.KampanyaListesi ?? new List<ralsarel_tbl_kampanya>(), k => k.id == id);

            // Edited to a hand-picked product list: a new campaign product group replaces the old one.
            read.KampanyaUrunKaynak = KampanyaItem.KampanyaUrunKaynakEnum.Manuel;
            read.KampanyaUrunleri = new ObservableCollection<ralsarel_view_mustahzar_static_data> { Urun(290403) };
            read.KampanyaHavuzUrunleri = new ObservableCollection<ralsarel_view_mustahzar_static_data>();
            // The rate changes from 10 to 15, and the reread through select-all below must show
            // 15.
            read.iskonto_oran = 15;
            Assert.True(new KampanyaUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = read }).IsTransactionSuccess);
            var all = (ObjectSelectAllResponse)new KampanyaSelectAllTransaction().ExecuteTransaction(null);
            var edited = (ralsarel_tbl_kampanya)Assert.Single(all.SelectedAllItem, k => ((ralsarel_tbl_kampanya)k).id == id);
            Assert.Equal(15m, edited.iskonto_oran);
            // The replacing group is found through the campaign's urun_grup_id, and its product
            // must now be 290403.
            Assert.Equal(290403, TestSupport.Scalar<int>("select urun_id from ralsarel_tbl_kampanya_urunleri where kampanya_urun_grup_id = @p0", edited.urun_grup_id));
            // This count runs over the whole table, so it relies on no other row naming 290401.
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_kampanya_urunleri where urun_id = 290401"));
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_kampanya_havuz_urun where kampanya_id = @p0", id));

            // The delete request carries both id and name. The checks after it show that deleting
            // also removes the campaign's product rows and promotion rows.
            Assert.True(new KampanyaDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = new ralsarel_tbl_kampanya { id = id, adi = kampanya.adi } }).IsTransactionSuccess);
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_kampanya where id = @p0", id));
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_kampanya_urunleri where urun_id = 290403"));
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_promosyon_urunleri where kampanya_id = @p0", id));
        }

        [Fact]
        public void AnInstitutionKeepsOneActiveDiscountGroup()
        {
            // Each discount group is inserted at 5 percent, and the new id is read back from
            // InsertedItem.
            int Insert(string name)
            {
                var response = (ObjectInsertResponse)new IndirimGrupInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_indirim_grup { indirim_adi = name, indirim_oran = 5 } });
                Assert.True(response.IsTransactionSuccess);
                return ((ralsarel_tbl_indirim_grup)response.InsertedItem).id;
            }
            int a = Insert("TST RAPORLU"), b = Insert("TST NORMAL");
            // Group b is renamed and moved to 7 percent. The select-all below must show the new
            // name.
            Assert.True(new IndirimGrupUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = new ralsarel_tbl_indirim_grup { id = b, indirim_adi = "TST NORMAL 2", indirim_oran = 7 } }).IsTransactionSuccess);
            var all = (ObjectSelectAllResponse)new IndirimGrupSelectAllTransaction().ExecuteTransaction(null);
            Assert.Contains(all.SelectedAllItem, g => ((ralsarel_tbl_indirim_grup)g).indirim_adi == "TST NORMAL 2");

            // Both groups are sent active for the same institution: a with raporlu_hkp 3 and b
            // with normal_hkp 4.
            var matches = new List<ralsarel_tbl_kurum_indirim_eslestirme>
            {
                new ralsarel_tbl_kurum_indirim_eslestirme { kurum_id = 290001, indirim_grup_id = a, aktif = true, raporlu_hkp = 3 },
                new ralsarel_tbl_kurum_indirim_eslestirme { kurum_id = 290001, indirim_grup_id = b, aktif = true, normal_hkp = 4 }
            };
            Assert.True(new KurumIndirimInsertUpdateTransaction().ExecuteTransaction(new KurumIndirimEslestirRequest { KurumIndirimList = matches }).IsTransactionSuccess);
            var listed = (ralsarel_view_kurum_indirim_eslestirme[])((ObjectSelectByIdResponse)new KurumIndirimSelectByKurumTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = 290001 })).SelectedByIdItem;
            // Both mappings are listed, ordered by group name, so "TST NORMAL 2" comes before "TST
            // RAPORLU".
            Assert.Equal(new[] { "TST NORMAL 2", "TST RAPORLU" }, listed.Select(x => x.indirim_grup_adi));
            // Only one mapping stays active although both were sent active, and it is b, the later
            // of the two.
            Assert.Equal(new[] { b }, listed.Where(x => x.aktif).Select(x => x.indirim_grup_id));
            var varsayilan = (KurumIndirimUserDefaultSelectResponse)new IndirimGrupSelectDefaultByUserTransaction().ExecuteTransaction(new KurumIndirimUserDefaultSelectRequest { KullaniciId = 1, KurumId = 290001 });
            // User 1's default group at the institution is the active one, b.
            Assert.Equal(b, varsayilan.IndirimOraniGrupId);
            var raporlu = (KurumIndirimEslestirmeSelectByKurumAndGrupResponse)new KurumIndirimEslestirmeSelectByKurumAndGrupTransaction().ExecuteTransaction(new KurumIndirimEslestirmeSelectByKurumAndGrupRequest { KurumId = 290001, IndirimGrupId = a });
            // The inactive mapping of group a still keeps its raporlu_hkp of 3.
            Assert.Equal(3m, raporlu.Eslestirme.raporlu_hkp);

            // After b is deleted, the institution has no active group, although a is still mapped.
            // The default lookup then reports failure and a group id of 0.
            Assert.True(new IndirimGrupDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = b }).IsTransactionSuccess);
            var none = (KurumIndirimUserDefaultSelectResponse)new IndirimGrupSelectDefaultByUserTransaction().ExecuteTransaction(new KurumIndirimUserDefaultSelectRequest { KullaniciId = 1, KurumId = 290001 });
            Assert.False(none.IsTransactionSuccess);
            Assert.Equal(0, none.IndirimOraniGrupId);
        }
    }
}
