/*
 * Runs the register transactions against the CI database and checks their effects with direct SQL
 * reads. Before each test the constructor clears the product cards, filters and companies that
 * earlier runs left. The cards each test adds take ids in 290000-290999, so the next reset removes
 * them as well. Names and barcodes carry ProductsSupport.Run, so an earlier run's rows are never
 * mistaken for this run's. Each test inserts a row, reads it back, changes it and reads it again,
 * so each later step relies on the id or state an earlier step produced.
 */
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Common;
using RALSAREL.Business.Transactions.Common.Filtre;
using RALSAREL.Business.Transactions.Common.Mustahzar;
using RALSAREL.Business.Transactions.Common.Mustahzar.MustahzarUrunAciklama;
using RALSAREL.Business.Transactions.Common.Product;
using RALSAREL.Common.BusinessMessages.Common;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama;
using RALSAREL.Common.Objects.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.BusinessMessages.Mustahzar.MustahzarUrunAciklama;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Common.StaticData;
using Xunit;

namespace RALSAREL.Tests.Products
{
    /// <summary>Saved filters, companies, equivalents with their notes, food intake states and the
    /// provinces of the static data, through the transactions.</summary>
    public class RegisterTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this cleanup runs before every test. LIKE
        /// is case-sensitive in PostgreSQL, so only names beginning with upper-case "TST " are
        /// removed.
        /// </summary>
        public RegisterTests()
        {
            ProductsSupport.Reset();
            TestSupport.Execute("delete from ralsarel_tbl_filtre where filtre_ismi like 'TST %'; delete from ralsarel_tbl_firma where madde like 'TST %'");
        }

        [Fact]
        public void ASavedFilterIsListedWithItsTypeAndEdited()
        {
            var filter = new FaturaListesiFiltresi { FiltreIsmi = "tst depo " + ProductsSupport.Run, FiltreTipi = 2, FaturaNumarasi = "X1" };
            var inserted = (ObjectInsertResponse)new FiltreInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = filter });
            Assert.True(inserted.IsTransactionSuccess);
            // The transaction is given a filter object rather than a table row, and it hands the
            // new id back on the returned filter.
            short id = ((BaseRALSARELFilter)inserted.InsertedItem).FiltreID;
            Assert.True(id > 0);

            var listed = (FiltreSelectByFiltreTipiResponse)new FiltreSelectByFiltreTipiTransaction<FaturaListesiFiltresi>().ExecuteTransaction(new FiltreSelectByFiltreTipiRequest { FilterType = 2 });
            var saved = (FaturaListesiFiltresi)Assert.Single(listed.SelectedAllItem, f => f.FiltreID == id);
            Assert.Equal("X1", saved.FaturaNumarasi);
            // The test never inserts "Son İki Hafta", so a filter of type 2 with that name must
            // already be in the database.
            Assert.Contains(listed.SelectedAllItem, f => f.FiltreIsmi == "Son İki Hafta");

            // The update takes the raw table row, with the filter serialized into filtre_xml,
            // while the select by id returns a FaturaListesiFiltresi. So FaturaNumarasi "X2" can
            // only come back through that XML. The new upper-case name also falls under the
            // constructor's "TST %" cleanup on a later run.
            var row = new ralsarel_tbl_filtre { id = id, filtre_tipi = 2, filtre_ismi = "TST DEPO 2", is_editable = true, filtre_xml = RALSAREL.Common.Helpers.Serializer.Serialize(new FaturaListesiFiltresi { FiltreIsmi = "TST DEPO 2", FaturaNumarasi = "X2" }) };
            Assert.True(new FiltreUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = row }).IsTransactionSuccess);
            var read = (ObjectSelectByIdResponse)new FiltreSelectByIdTransaction<FaturaListesiFiltresi>().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal("X2", ((FaturaListesiFiltresi)read.SelectedByIdItem).FaturaNumarasi);
        }

        [Fact]
        public void ACompanyIsAddedFoundGivenToProductsAndDeleted()
        {
            // For example, Run "123456" gives the barcode "8691234560701": "869", then Run, then
            // the card id's last four digits.
            ProductsSupport.Product(290701, "TST FIRMALI", "869" + ProductsSupport.Run + "0701");
            var inserted = (ObjectInsertResponse)new FirmaInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_firma { madde = "TST ILAC AS " + ProductsSupport.Run } });
            int kod = ((ralsarel_tbl_firma)inserted.InsertedItem).kod;
            Assert.True(kod > 0);
            // The update takes its row in an ObjectInsertRequest's InsertItem and finds the
            // company by kod.
            Assert.True(new FirmaUpdateTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_firma { kod = kod, madde = "TST ILAC LTD " + ProductsSupport.Run, tel = "1" } }).IsTransactionSuccess);
            // The search term is part of the new name in Turkish lower case ("ILAC" becomes
            // "ılac"). The single hit shows that the search matches a fragment of the name
            // whatever its case.
            var found = (FirmaSelectFirmaAdiResponse)new FirmaSelectTransaction().ExecuteTransaction(new FirmaSelectFirmaAdiRequest { FirmaAdi = "ılac ltd " + ProductsSupport.Run });
            Assert.Equal(kod, Assert.Single(found.Firmalar).kod);

            Assert.True(new UrunFirmaUpdateListTransaction().ExecuteTransaction(new UrunFirmaUpdateListRequest { UrunIdList = new List<int> { 290701 }, FirmaId = kod, FirmaAdi = "TST ILAC LTD" }).IsTransactionSuccess);
            Assert.Equal(kod, TestSupport.Scalar<int>("select firma_id from ralsarel_tbl_mustahzar_temel where urun_id = 290701"));
            Assert.True(new FirmaDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = kod }).IsTransactionSuccess);
            // Deleting the company also clears it from the cards that named it, which leaves
            // firma_id at 0.
            Assert.Equal(0, TestSupport.Scalar<int>("select firma_id from ralsarel_tbl_mustahzar_temel where urun_id = 290701"));
            var gone = (FirmaSelectFirmaAdiResponse)new FirmaSelectTransaction().ExecuteTransaction(new FirmaSelectFirmaAdiRequest { FirmaAdi = "ılac ltd " + ProductsSupport.Run });
            // A search with no hits gives a null Firmalar, not an empty list.
            Assert.Null(gone.Firmalar);
        }

        [Fact]
        public void EquivalentsAreFoundAndShareANoteOnce()
        {
            string esgrup = "TSTE" + ProductsSupport.Run;
            ProductsSupport.Product(290711, "TST ESDEGER 1", "869" + ProductsSupport.Run + "0711");
            ProductsSupport.Product(290712, "TST ESDEGER 2", "869" + ProductsSupport.Run + "0712");
            ProductsSupport.Product(290713, "TST BASKA", "869" + ProductsSupport.Run + "0713");
            // 290713 is in the group on the earlier date but in "TST OTHER" on the later one.
            // Leaving it out therefore needs each card's latest esgrup row.
            TestSupport.Execute(@"insert into ralsarel_tbl_mustahzar_esgrup (urun_id, tarih, esgrup) values (290711, '2020-01-01', @p0), (290712, '2020-01-01', @p0),
                (290713, '2020-01-01', @p0), (290713, '2021-01-01', 'TST OTHER')", esgrup);

            // TamEsdegerSorgula lists the whole group, including the card asked about.
            // UrunEsdegerleriniGetir below lists only the other members.
            var group = (ProductEsdegerSelectResponse)new ProductEsdegerSelectTransaction().ExecuteTransaction(new ProductEsdegerSelectRequest { UrunId = 290711, TamEsdegerSorgula = true });
            Assert.Equal(new[] { 290711, 290712 }, group.EsGrupMustList.Select(e => e.urun_id));
            var equivalents = (UrunEsdegerleriniGetirResponse)new UrunEsdegerleriniGetirTransaction().ExecuteTransaction(new UrunEsdegerleriniGetirRequest { UrunId = 290711, Esdegerlik = EsdegerlikTipi.Esdeger });
            Assert.Equal(290712, Assert.Single(equivalents.MustahzarList).urun_id);

            var note = new MustahzarUrunAciklamaInsertByEsGrupRequest { UrunId = 290711, AciklamaTipi = 1, Aciklama = "Tok karnına", Esgrup = esgrup };
            // The first request writes the note to both cards of the group. The identical second
            // request writes 0, so a card that already has the same note is skipped.
            Assert.Equal(2, ((MustahzarUrunAciklamaInsertByEsGrupResponse)new MustahzarUrunAciklamaInsertByEsgrupTransaction().ExecuteTransaction(note)).InsertCount);
            Assert.Equal(0, ((MustahzarUrunAciklamaInsertByEsGrupResponse)new MustahzarUrunAciklamaInsertByEsgrupTransaction().ExecuteTransaction(note)).InsertCount);
            var notes = (MustahzarUrunAciklamaSelectByUrunIdResponse)new MustahzarUrunAciklamaSelectByUrunIdTransaction().ExecuteTransaction(new MustahzarUrunAciklamaSelectByUrunIdRequest { UrunId = 290712 });
            Assert.Equal("Tok karnına", Assert.Single(notes.UrunAciklamaList).aciklama);

            // Deleting by the note's text with esdeger set removes it from every card of the
            // group, and the count over both ids checks this.
            Assert.True(new MustahzarUrunAciklamaDeleteByAciklamaTransaction().ExecuteTransaction(new MustahzarUrunAciklamaDeleteByAciklamaRequest { urun_id = 290711, aciklama = "Tok karnına", esdeger = esgrup }).IsTransactionSuccess);
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_mustahzar_urun_aciklama where urun_id in (290711, 290712)"));
        }

        [Fact]
        public void AProductKeepsOneFoodIntakeState()
        {
            ProductsSupport.Product(290721, "TST TOKLUK", "869" + ProductsSupport.Run + "0721");
            foreach (int durum in new[] { 1, 2 })
            {
                var request = new MustahzarEtiketToklukDurumInsertRequest { MustahzarToklukDurumList = new List<ralsarel_tbl_mustahzar_tokluk_durum> { new ralsarel_tbl_mustahzar_tokluk_durum { urun_id = 290721, tokluk_durum = durum } } };
                Assert.True(new MustahzarKullanimEtiketToklukDurumInsertTransaction().ExecuteTransaction(request).IsTransactionSuccess);
            }
            var states = (MustahzarEtiketToklukDurumSelectListResponse)new MustahzarKullanimEtiketToklukDurumSelectListTransaction().ExecuteTransaction(new MustahzarEtiketToklukDurumSelectListRequest { UrunIdList = new List<int> { 290721 } });
            // Only one row stays and it holds 2, so a new state replaces the card's earlier one.
            Assert.Equal(2, Assert.Single(states.ToklukDurumList).tokluk_durum);
        }

        [Fact]
        public void TheProvincesAreReadInNameOrder()
        {
            TestSupport.ConnectDatabase();
            // ON CONFLICT DO NOTHING lets repeated runs keep the single TST province instead of
            // failing on its id.
            TestSupport.Execute("insert into ralsarel_stt_il (id, il_adi) values ('TST', 'TST ILI') on conflict (id) do nothing");
            Iller.BuildData();
            Assert.Contains(Iller.IlListesi, il => il.id == "TST" && il.il_adi == "TST ILI");
            // The list is compared with its own names sorted by the default comparer, so rows
            // loaded in any other order fail the test.
            Assert.Equal(Iller.IlListesi.Select(il => il.il_adi).OrderBy(x => x), Iller.IlListesi.Select(il => il.il_adi));
        }
    }
}
