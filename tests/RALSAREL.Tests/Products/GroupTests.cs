/*
 * Exercises the product-group transactions: a tree of groups, products assigned to and moved
 * between groups, keywords matched to products, and the product filter that searches by keyword,
 * group list and free-market flag. The constructor runs before each test and clears groups and
 * keywords whose names start with "TST ". Products come from ProductsSupport with ids 2903xx, and
 * table contents are checked directly through TestSupport.Scalar.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Business.Transactions.Commercial.ProductGroup;
using RALSAREL.Business.Transactions.Common.ProductGroup;
using RALSAREL.Business.Transactions.Groups.UrunGrup;
using RALSAREL.Business.Transactions.Urun;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Objects.BusinessMessages.Mustahzar;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Common.Objects.Product;
using Xunit;

namespace RALSAREL.Tests.Products
{
    /// <summary>Product groups and keywords, through the transactions.</summary>
    public class GroupTests
    {
        public GroupTests()
        {
            ProductsSupport.Reset();
            TestSupport.Execute("delete from ralsarel_tbl_urun_grup where grupadi like 'TST %'; delete from ralsarel_tbl_urun_grup_keyword where madde like 'TST %'");
        }

        /// <summary>
        /// Inserts a group at a 25 percent profit rate under the given parent and returns the new
        /// id. The test passes -1 as the parent for a top-level group.
        /// </summary>
        private static int NewGroup(string name, int parent)
        {
            var response = (UrunGrupEkleDuzenleResponse)new UrunGrupInsertTransaction().ExecuteTransaction(new UrunGrupEkleDuzenleRequest { UrunGrupAdi = name, UrunGrupParentId = parent, UrunGrupKarOrani = 25 });
            Assert.True(response.IsTransactionSuccess);
            return response.UrunGrupId;
        }

        [Fact]
        public void GroupsFormATreeHoldProductsAndGoWithTheirSubGroups()
        {
            ProductsSupport.Product(290301, "TST GRUP A", "869" + ProductsSupport.Run + "0301");
            ProductsSupport.Product(290302, "TST GRUP B", "869" + ProductsSupport.Run + "0302");
            int ana = NewGroup("TST KOZMETIK", -1);
            int alt = NewGroup("TST KREMLER", ana);
            // The update renames the sub-group, keeps ana as its parent and turns on expiry
            // tracking. The tree read below must show the new name.
            Assert.True(new UrunGrupUpdateTransaction().ExecuteTransaction(new UrunGrupEkleDuzenleRequest { UrunGrupId = alt, UrunGrupAdi = "TST YUZ KREMLERI", UrunGrupParentId = ana, UrunGrupMiadTakipEt = true }).IsTransactionSuccess);

            var all = (UrunGrupSelectAllResponse)new UrunGrupSelectAllTransaction().ExecuteTransaction(new UrunGrupSelectAllRequest());
            // Select-all returns top-level groups with their children nested in altgrup, so the
            // sub-group is found under its root.
            var root = Assert.Single(all.UrunGrup, g => g.id == ana);
            Assert.Equal("TST YUZ KREMLERI", Assert.Single(root.altgrup).grupadi);

            // Only product A goes into the sub-group, and the listing by group id must return just
            // A.
            Assert.True(new UrunGrupUrunEkleTransaction().ExecuteTransaction(new UrunGrupUrunEkleRequest { UrunGrupId = alt, UrunIdList = new List<int> { 290301 } }).IsTransactionSuccess);
            var listed = (UrunGrupUrunListSelectWithGroupIdResponse)new UrunGrupUrunListSelectWithGroupIdTransaction().ExecuteTransaction(new UrunGrupUrunListSelectWithGroupIdRequest { GroupId = alt });
            Assert.Equal("TST GRUP A", Assert.Single(listed.UrunList).urun_adi);

            // Adding both to the top group: product A is in another group already.
            var control = (UrunGrupProductControlResponse)new UrunGrupProductControlTransaction().ExecuteTransaction(new UrunGrupProductControlRequest { UrunGrupId = ana, UrunIdList = new List<int> { 290301, 290302 } });
            // Only A clashes. B is in no group, so it is not reported. The clash names A's current
            // group, the renamed sub-group.
            var clash = Assert.Single(control.UyumsuzUrunListesi);
            Assert.Equal(290301, clash.urun_id);
            Assert.Equal("TST YUZ KREMLERI", clash.grupadi);

            // Both products move to the top group with empty keyword lists. Afterwards each
            // membership row must point at ana, so A has left the sub-group.
            var move = new ProductGroupUpdateListRequest
            {
                UrunGrupList = new List<ProductCumulativeGroupObject>
                {
                    new ProductCumulativeGroupObject { UrunBilgi = new ralsarel_tbl_mustahzar_temel { urun_id = 290301 }, YeniGrupId = ana, UrunAnahtarList = new List<ralsarel_tbl_urun_grup_keyword>() },
                    new ProductCumulativeGroupObject { UrunBilgi = new ralsarel_tbl_mustahzar_temel { urun_id = 290302 }, YeniGrupId = ana, UrunAnahtarList = new List<ralsarel_tbl_urun_grup_keyword>() }
                }
            };
            Assert.True(new ProductGroupUpdateListTransaction().ExecuteTransaction(move).IsTransactionSuccess);
            Assert.Equal(new[] { ana, ana }, new[] { 290301, 290302 }.Select(u => TestSupport.Scalar<int>("select urun_grup_id from ralsarel_tbl_urun_grup_mustahzar_temel where urun_id = @p0", u)));

            // Removing B from its group deletes its membership row.
            Assert.True(new UrunGrupUrunSilTransaction().ExecuteTransaction(new UrunGrupUrunSilRequest { UrunIdList = new[] { 290302 } }).IsTransactionSuccess);
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_urun_grup_mustahzar_temel where urun_id = 290302"));

            // Deleting the top group also deletes its sub-group and the membership row of A.
            Assert.True(new UrunGrupDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = ana }).IsTransactionSuccess);
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_urun_grup where id in (@p0, @p1)", ana, alt));
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_urun_grup_mustahzar_temel where urun_id = 290301"));
        }

        [Fact]
        public void AKeywordIsKeptOnceMatchedFilteredAndDeleted()
        {
            ProductsSupport.Product(290311, "TST ANAHTAR", "869" + ProductsSupport.Run + "0311");
            string madde = "TST Gunes " + ProductsSupport.Run;
            var first = (UrunGrupKeywordInsertResponse)new UrunGrupKeywordInsertTransaction().ExecuteTransaction(new UrunGrupKeywordInsertRequest { Keyword = new ralsarel_tbl_urun_grup_keyword { madde = madde } });
            // The second insert adds a leading space and lowercases with Turkish casing rules. It
            // still returns the first id, so an existing keyword is found regardless of that space
            // and of case.
            var again = (UrunGrupKeywordInsertResponse)new UrunGrupKeywordInsertTransaction().ExecuteTransaction(new UrunGrupKeywordInsertRequest { Keyword = new ralsarel_tbl_urun_grup_keyword { madde = " " + madde.ToLower(new CultureInfo("tr-TR")) } });
            Assert.True(first.KeywordId > 0);
            Assert.Equal(first.KeywordId, again.KeywordId);

            // The same keyword id is sent twice, yet the product ends up with a single keyword.
            Assert.True(new UrunGrupKeywordMatchInsertListTransaction().ExecuteTransaction(new UrunGrupKeywordMatchInsertListRequest { UrunId = 290311, KeywordIdList = new List<int> { first.KeywordId, first.KeywordId } }).IsTransactionSuccess);
            var keywords = (UrunGrupKeywordsSelectByUrunIdResponse)new UrunGrupKeywordsSelectByUrunIdTransaction().ExecuteTransaction(new UrunGrupKeywordsSelectByUrunIdRequest { UrunId = 290311 });
            Assert.Equal(madde, Assert.Single(keywords.KeywordList).madde);

            // The product is found by keyword alone. Every yes/no flag is false so that no other
            // condition narrows the result.
            var filtered = (UrunFiltreObjects.UrunFiltreResponse)new UrunFiltreleTransaction().ExecuteTransaction(new UrunFiltreObjects.UrunFiltreRequest
            {
                FilterResult = new FilterResult
                {
                    KeywordList = new List<int> { first.KeywordId }, KDVOran = -1, SerbestPiyasaUrunleri = false, RXUrunleri = false,
                    PerakendeUrunleri = false, KullaniciUrunleri = false, KontroleTabi = false, IsikVeNemdenKorunacak = false,
                    SadeceStoktakiler = false, SadeceKamuFiyatiOlmayanlar = false, SadeceKamuFiyatiOlanlar = false
                }
            });
            Assert.Equal(290311, Assert.Single(filtered.UrunList).urun_id);

            Assert.True(new UrunGrupKeywordDeleteTransaction().ExecuteTransaction(new UrunGrupKeywordDeleteRequest { KeywordId = first.KeywordId }).IsTransactionSuccess);
            var none = (UrunGrupKeywordsSelectByUrunIdResponse)new UrunGrupKeywordsSelectByUrunIdTransaction().ExecuteTransaction(new UrunGrupKeywordsSelectByUrunIdRequest { UrunId = 290311 });
            // After the keyword is deleted, the select by product reports failure, so the
            // product's match is gone as well.
            Assert.False(none.IsTransactionSuccess);
        }

        [Fact]
        public void TheFreeMarketFilterTakesAnRxCardMarkedInItsOwnParameters()
        {
            // A product with kaynak 1 whose two parameter strings are then overwritten directly in
            // the table.
            ProductsSupport.Product(290321, "TST SERBEST", "869" + ProductsSupport.Run + "0321", kaynak: 1);
            TestSupport.Execute("update ralsarel_tbl_mustahzar_temel set oparams = '0001000', uparams = '00000000000' where urun_id = 290321");

            // The filter is limited to this one product and asks for free-market products only.
            // The product must still be returned with these parameter strings.
            var filtered = (UrunFiltreObjects.UrunFiltreResponse)new UrunFiltreleTransaction().ExecuteTransaction(new UrunFiltreObjects.UrunFiltreRequest
            {
                FilterResult = new FilterResult
                {
                    UrunGrupUrunListesi = new List<ralsarel_view_mustahzar_static_data> { new ralsarel_view_mustahzar_static_data { urun_id = 290321 } },
                    KDVOran = -1, SerbestPiyasaUrunleri = true, RXUrunleri = false, PerakendeUrunleri = false, KullaniciUrunleri = false,
                    KontroleTabi = false, IsikVeNemdenKorunacak = false, SadeceStoktakiler = false, SadeceKamuFiyatiOlmayanlar = false, SadeceKamuFiyatiOlanlar = false
                }
            });
            Assert.Equal(290321, Assert.Single(filtered.UrunList).urun_id);
        }
    }
}
