/*
 * xUnit tests that run the application's drug-information transactions through
 * TransactionHelper.Execute and check the fields of their responses. Before each test, the
 * constructor calls StandIns.Baslat to connect the database and start the services, then upserts
 * four local products whose ids are the constants below. Most checks go through Cagir, which runs
 * one call, casts its response and asserts success. Failure cases pass the unseeded id 3800099
 * straight to Execute and expect IsTransactionSuccess to be false. Several tests write their own
 * rows with TestSupport.Scalar, using TestSupport.Unique values to keep each run's rows apart, and
 * then read them back through transactions.
 */
using RALSAREL.Business.Transactions.Common;
using RALSAREL.Business.Transactions.Medula;
using RALSAREL.Business.Transactions.RXWS;
using RALSAREL.Business.Transactions.RXWS.Common;
using RALSAREL.Business.Transactions.RXWS.Etkilesmeler;
using RALSAREL.Business.Transactions.RXWS.EtkinMaddeler;
using RALSAREL.Business.Transactions.RXWS.Mustahzar;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.BusinessMessages.RXWS;
using RALSAREL.Common.BusinessMessages.RXWS.Common;
using RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler;
using RALSAREL.Common.BusinessMessages.RXWS.EtkinMadde;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.ItsRxws
{
    /// <summary>
    /// The RXWS drug information business transactions as the main application calls them,
    /// against the RXWS stand-in (the drugs of Data/ItsRxws/rxws.json, ambalaj 3800001-3800004,
    /// stored as the local products of the same ids) and the database.
    /// </summary>
    public class RxwsTests
    {
        /// <summary>
        /// Product ids of the four seeded local products. The service answers use the same numbers
        /// as ambalaj values, so an equivalence list can be compared directly with these constants.
        /// </summary>
        const int Ornekol = 3800001, OrnekolFort = 3800002, OrnekolSurup = 3800003, Orneksilin = 3800004;

        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs before each one.
        /// StandIns.Baslat starts the servers only on its first call but saves the ITS settings
        /// every time.
        /// </summary>
        public RxwsTests()
        {
            StandIns.Baslat();
            // Each tuple is (urun_id, barcode, name, ATC code). The first three products share one
            // ATC code, and Orneksilin has a different one.
            foreach (var urun in new[] { (Ornekol, "8680380000001", "ORNEKOL 500 MG 20 TABLET", "N02BE01"), (OrnekolFort, "8680380000002", "ORNEKOL FORT 500 MG 30 TABLET", "N02BE01"),
                (OrnekolSurup, "8680380000003", "ORNEKOL 250 MG/5 ML SURUP", "N02BE01"), (Orneksilin, "8680380000004", "ORNEKSILIN 1000 MG 14 TABLET", "J01CA04") })
            {
                // On conflict the upsert only resets stok_miktari to 3, so the stock asserts in
                // later tests always see 3. The name, prices and the shared sgketkinkod 'TSGK38'
                // are written only when the row is new; the sgketkinkod is the one queried in the
                // last test.
                TestSupport.Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_id, urun_barkod, urun_adi, atc, sgketkinkod, stok_miktari, eczane_fiyat, kamu_fiyat) values (@p0, @p1, @p2, @p3, 'TSGK38', 3, 40, 35) on conflict (urun_id) do update set stok_miktari = excluded.stok_miktari",
                    urun.Item1, urun.Item2, urun.Item3, urun.Item4);
            }
        }

        /// <summary>
        /// The call is passed as a lambda and run here, so every checked call follows the same
        /// path. A response of another type throws InvalidCastException, and an unsuccessful one
        /// fails the assert before the caller reads any field.
        /// </summary>
        static TCevap Cagir<TCevap>(Func<RALSAREL.Common.BusinessMessages.BaseBusinessResponse> cagri) where TCevap : RALSAREL.Common.BusinessMessages.BaseBusinessResponse
        {
            var cevap = (TCevap)cagri();
            Assert.True(cevap.IsTransactionSuccess);
            return cevap;
        }

        [Fact]
        public void TheEchoAndTheSearchesAnswerFromTheService()
        {
            // The echo transaction has to return its input unchanged.
            Assert.Equal("merhaba 38", Cagir<EchoServiceResponse>(() => TransactionHelper.Execute<EchoServiceTransaction>(new EchoServiceRequest { input = "merhaba 38" })).output);

            // A search for "sil" must match exactly one active substance. The test checks both the
            // joined code-and-name list and kayit_sayisi, so the count and the list have to agree.
            var madde = Cagir<EtkinMaddeBulResponse>(() => TransactionHelper.Execute<EtkinMaddeBulTransaction>(new EtkinMaddeBulRequest { searchText = "sil" }));
            Assert.Equal("EM002 AMOKSISILIN", string.Join(",", madde.yanit.liste.Select(k => k.kod + " " + k.madde)));
            Assert.Equal(1, madde.kayit_sayisi);
            Assert.Equal(new[] { "L002" }, Cagir<GetLaboratuvarBulResponse>(() => TransactionHelper.Execute<GetLaboratuvarBulTransaction>(new GetLaboratuvarBulRequest { Desen = "baska" })).Yanit.liste.Select(k => k.kod));
            Assert.Equal(new[] { "S001" }, Cagir<GetSozlukBulResponse>(() => TransactionHelper.Execute<GetSozlukBulTransaction>(new GetSozlukBulRequest { Desen = "ATEŞ" })).Yanit.liste.Select(k => k.kod));
            // The same menu transaction returns two entries for one year and an empty list for the
            // other. An empty list is a success, not a failure.
            Assert.Equal(new[] { "4.2.1", "4.2.2" }, Cagir<GetSutMenuResponse>(() => TransactionHelper.Execute<GetSutMenuTransaction>(new GetSutMenuRequest { Yil = 2024 })).Yanit.liste.Select(k => k.kod));
            Assert.Empty(Cagir<GetSutMenuResponse>(() => TransactionHelper.Execute<GetSutMenuTransaction>(new GetSutMenuRequest { Yil = 2019 })).Yanit.liste);
        }

        [Fact]
        public void ADrugsDataComesFromTheServiceAndAnUnknownProductFails()
        {
            // The basic data must come from the service, not the local row: the expected
            // sgketkinkodu differs from the 'TSGK38' stored by the constructor.
            var temel = Cagir<MustahzarTemelBilgilerResponse>(() => TransactionHelper.Execute<MustahzarTemelBilgilerTransaction>(new MustahzarTemelBilgilerRequest { UrunId = Ornekol })).yanit;
            Assert.Equal(new object[] { "ORNEK ILAC SAN.", "TE001A", "TSGKF01", 10f, false }, new object[] { temel.uretici, temel.esdegergrup, temel.sgketkinkodu, temel.kdv, temel.pasif });
            var fiyat = Assert.Single(Cagir<MustahzarFiyatlarResponse>(() => TransactionHelper.Execute<MustahzarFiyatlarTransaction>(new MustahzarFiyatlarRequest { UrunId = Ornekol })).yanit.liste);
            // The service price of 38.2 differs from the local kamu_fiyat of 35. Compare this with
            // the full-data test, where the price comes from the local record.
            Assert.Equal(38.2f, fiyat.kamufiyat);
            Assert.Equal(new[] { "R50", "R51" }, Cagir<MustahzarIcd10Response>(() => TransactionHelper.Execute<MustahzarIcd10Transaction>(new MustahzarIcd10Request { UrunId = Ornekol })).yanit.liste.Select(k => k.kod));
            Assert.Contains("parasetamol", Cagir<MustahzarIcerikResponse>(() => TransactionHelper.Execute<MustahzarIcerikTransaction>(new MustahzarIcerikRequest { UrunId = Ornekol })).yanit);
            // proskubkt selects which text the headings and bodies belong to. The same selector
            // with index 1 then returns one body text.
            Assert.Equal(2, Cagir<MustahzarProspectusKubKtBaslikResponse>(() => TransactionHelper.Execute<MustahzarProspectusKubKtBaslikTransaction>(new MustahzarProspectusKubKtBaslikRequest { UrunId = Ornekol, proskubkt = 1 })).yanit.liste.Count);
            Assert.Equal("Günde en çok 4 tablet.", Cagir<MustahzarProspectusKubKtResponse>(() => TransactionHelper.Execute<MustahzarProspectusKubKtTransaction>(new MustahzarProspectusKubKtRequest { UrunId = Ornekol, proskubkt = 1, index = 1 })).yanit);
            Assert.Equal("J01", Cagir<MustahzarSutResponse>(() => TransactionHelper.Execute<MustahzarSutTransaction>(new MustahzarSutRequest { UrunId = Orneksilin })).ek2Icd);
            Assert.StartsWith("Enfeksiyon", Cagir<MustahzarSutTekResponse>(() => TransactionHelper.Execute<MustahzarSutTekTransaction>(new MustahzarSutTekRequest { UrunId = Orneksilin, Tur = 3 })).result);
            Assert.Equal("Böbrek", Assert.Single(Cagir<MustahzarUyarilarResponse>(() => TransactionHelper.Execute<MustahzarUyarilarTransaction>(new MustahzarUyarilarRequest { UrunId = Orneksilin })).yanit).grup);
            // The image is expected as a base64 string; "iVBOR" is how base64 of PNG data begins.
            Assert.StartsWith("iVBOR", Cagir<MustahzarResimResponse>(() => TransactionHelper.Execute<MustahzarResimTransaction>(new MustahzarResimRequest { UrunId = Ornekol })).ResimData);
            var maddeler = Cagir<MustahzarEtkinveYardimciMaddelerResponse>(() => TransactionHelper.Execute<MustahzarEtkinveYardimciMaddelerTransaction>(new MustahzarEtkinveYardimciMaddelerRequest { UrunId = Ornekol })).yanit;
            Assert.Equal(new[] { "EM001" }, maddeler.etkin.Select(m => m.kod));
            Assert.Equal(new[] { "LAKTOZ", "MISIR NISASTASI" }, maddeler.yardimci.Select(m => m.kod));

            // These calls skip Cagir because Cagir would assert success. An id the service does
            // not know must fail the transaction and must not give an empty answer.
            Assert.False(TransactionHelper.Execute<MustahzarTemelBilgilerTransaction>(new MustahzarTemelBilgilerRequest { UrunId = 3800099 }).IsTransactionSuccess);
            Assert.False(TransactionHelper.Execute<MustahzarFiyatlarTransaction>(new MustahzarFiyatlarRequest { UrunId = 3800099 }).IsTransactionSuccess);
        }

        [Fact]
        public void AnActiveSubstancesDataComesFromTheServiceAndAnUnknownCodeFails()
        {
            // With the chosen em_kod and endkendyan_kod, the service must return exactly one
            // record, which Assert.Single checks.
            var kayitlar = Cagir<EtkinMaddeEndKendYanResponse>(() => TransactionHelper.Execute<EtkinMaddeEndkendyanTransaction>(new EtkinMaddeEndKendYanRequest { em_kod = "EM002", endkendyan_kod = 2 })).yanit.liste;
            Assert.Equal("Penisilin alerjisi", Assert.Single(kayitlar).madde);
            Assert.Equal("Karaciğer", Assert.Single(Cagir<EtkinMaddeUyarilarResponse>(() => TransactionHelper.Execute<EtkinMaddeUyarilarTransaction>(new EtkinMaddeUyarilarRequest { em_kod = "EM001" })).yanit.liste).str);
            Assert.Single(Cagir<EtkinMaddeGruplarResponse>(() => TransactionHelper.Execute<EtkinMaddeGruplarTransaction>(new EtkinMaddeGruplarRequest { em_kod = "EM002", grup_kod = 2 })).yanit.item);
            // These two calls only have to succeed; their contents are not checked.
            Cagir<EtkinMaddeEsAnlamlariResponse>(() => TransactionHelper.Execute<EtkinMaddeEsAnlamlariTransaction>(new EtkinMaddeEsAnlamlariRequest { em_kod = "EM001" }));
            Cagir<EtkinMaddeTemelBilgilerResponse>(() => TransactionHelper.Execute<EtkinMaddeTemelBilgilerTransaction>(new EtkinMaddeTemelBilgilerRequest { etkinmadde_kod = "EM001" }));

            // An unknown substance code must fail for both the warnings call and the basic-data
            // call.
            Assert.False(TransactionHelper.Execute<EtkinMaddeUyarilarTransaction>(new EtkinMaddeUyarilarRequest { em_kod = "EM999" }).IsTransactionSuccess);
            Assert.False(TransactionHelper.Execute<EtkinMaddeTemelBilgilerTransaction>(new EtkinMaddeTemelBilgilerRequest { etkinmadde_kod = "EM999" }).IsTransactionSuccess);
        }

        [Fact]
        public void TheEquivalentsOfADrugAreTheServicesListedOnesWithTheirLocalStock()
        {
            // With this Tur, only the syrup is listed as an equivalent of Ornekol, and the two
            // tablets are left out.
            Assert.Equal(new[] { OrnekolSurup }, Cagir<MustahzarEsdegerResponse>(() => TransactionHelper.Execute<MustahzarEsdegerTransaction>(new MustahzarEsdegerRequest { UrunId = Ornekol, Tur = 2 })).MustahzarList.Select(m => m.ambalaj));

            // Each entry joins the service's equivalence form with local data. The test checks the
            // company name and that Stok is 3, the stok_miktari the constructor upserts.
            var hepsi = Cagir<MustahzarEsdegerHepsiResponse>(() => TransactionHelper.Execute<MustahzarEsdegerHepsiTransaction>(new MustahzarEsdegerHepsiRequest { UrunId = Ornekol })).UrunList;
            Assert.Equal(new[] { OrnekolFort + " Tam(Farmasötik) Eşdeğerler", OrnekolSurup + " Tam Eşdeğerleri-Farklı Form" }, hepsi.Select(u => u.UrunId + " " + u.Form));
            Assert.Equal("BASKA ILAC A.S.", hepsi[0].Firma);
            Assert.Equal(3, hepsi[0].Stok);

            var ayniMadde = Cagir<UrunEsdegerleriniGetirResponse>(() => TransactionHelper.Execute<UrunEsdegerleriniGetirTransaction>(new UrunEsdegerleriniGetirRequest { UrunId = Orneksilin, Esdegerlik = EsdegerlikTipi.EtkenMadde }));
            // Asking for equivalents by active substance returns the product itself as the only
            // one of its kind.
            Assert.Equal(new[] { Orneksilin }, ayniMadde.MustahzarList.Select(m => m.urun_id));
            Assert.False(TransactionHelper.Execute<MustahzarEsdegerHepsiTransaction>(new MustahzarEsdegerHepsiRequest { UrunId = 3800099 }).IsTransactionSuccess);
        }

        [Fact]
        public void APrescriptionsInteractionsAndSpecialCasesAreWorkedOutByTheService()
        {
            // The two prescriptions hold the same Ornekol, and the second swaps Orneksilin for the
            // syrup. The expected flags change with that: etkilesme_rapor goes from true to false,
            // and endikasyontekrar_rapor from false to true.
            var ozel = Cagir<ReceteOzelDurumResponse>(() => TransactionHelper.Execute<ReceteOzelDurumlarTransaction>(new ReceteOzelDurumRequest { UrunList = new List<int> { Ornekol, Orneksilin } })).Result.yanit;
            // Positions pair up with the flags in the second array: etkilesme, endikasyon repeat,
            // kontrendikasyon, important warnings, then the clinical reports for nursing,
            // pregnancy, liver, kidney and dialysis.
            Assert.Equal(new[] { true, false, true, true, false, false, true, true, false },
                new[] { ozel.etkilesme_rapor, ozel.endikasyontekrar_rapor, ozel.kontrendikasyon_rapor, ozel.onemli_uyarilar, ozel.klinik_rapor_emzirme, ozel.klinik_rapor_gebelik, ozel.klinik_rapor_karaciger, ozel.klinik_rapor_bobrek, ozel.klinik_rapor_diyaliz });
            ozel = Cagir<ReceteOzelDurumResponse>(() => TransactionHelper.Execute<ReceteOzelDurumlarTransaction>(new ReceteOzelDurumRequest { UrunList = new List<int> { Ornekol, OrnekolSurup } })).Result.yanit;
            Assert.Equal(new[] { false, true, true }, new[] { ozel.etkilesme_rapor, ozel.endikasyontekrar_rapor, ozel.klinik_rapor_gebelik });

            // A single incompatibility line is expected, naming both products by their local names
            // and joined with " - ".
            var gecimsiz = Assert.Single(Cagir<ReceteGecimsizlikResponse>(() => TransactionHelper.Execute<ReceteGecimsizlikTransaction>(new ReceteGecimsizlikRequest { UrunList = new List<int> { Ornekol, Orneksilin } })).resultHtml.item);
            Assert.Equal("ORNEKOL 500 MG 20 TABLET - ORNEKSILIN 1000 MG 14 TABLET: Birlikte kullanımda dikkat.", gecimsiz.str);
            Assert.Single(Cagir<ReceteSutAnalizResponse>(() => TransactionHelper.Execute<ReceteSutAnalizTransaction>(new ReceteSutAnalizRequest { UrunList = new List<int> { Ornekol, Orneksilin } })).resultHtml.liste);
            // The interactions call and its report call only have to succeed. The report
            // transaction takes the same request type as the plain one.
            Cagir<ReceteEtkilesmelerResponse>(() => TransactionHelper.Execute<ReceteEtkilesmelerTransaction>(new ReceteEtkilesmelerRequest { UrunList = new List<int> { Ornekol, Orneksilin }, gebelik = true }));
            Cagir<ReceteEtkilesmelerRaporResponse>(() => TransactionHelper.Execute<ReceteEtkilesmelerRaporTransaction>(new ReceteEtkilesmelerRequest { UrunList = new List<int> { Ornekol, Orneksilin } }));

            // One unknown product in the list is enough to fail the whole call.
            Assert.False(TransactionHelper.Execute<ReceteOzelDurumlarTransaction>(new ReceteOzelDurumRequest { UrunList = new List<int> { Ornekol, 3800099 } }).IsTransactionSuccess);
        }

        [Fact]
        public void TheSutSpecialCaseProductsAreStoredAndFlagAPrescriptionThatHoldsOne()
        {
            // The antibiotics are read from the database once a process.
            AntibiyotikUrunler.UrunIdList = null;
            // The earlier line clears the static cache, so this call has to fill
            // AntibiyotikUrunler.UrunIdList again. The asserts below check that the cache holds
            // Orneksilin but not Ornekol.
            var ozel = Cagir<GetSutOzelDurumlarResponse>(() => TransactionHelper.Execute<GetSutOzelDurumlarTransaction>(new GetSutOzelDurumlarRequest { Request = new sut_sorgula_Request { grup1 = 0, grup2 = new List<int>(), grup3 = new List<int> { 6 } } }));
            Assert.Equal(new[] { Orneksilin }, ozel.OzelUrunList.Select(u => u.ambalaj));
            Assert.Contains(Orneksilin, AntibiyotikUrunler.UrunIdList);
            Assert.DoesNotContain(Ornekol, AntibiyotikUrunler.UrunIdList);

            // The init transaction must store the special-case products in the database. Scalar
            // returns a count(*) as a long, hence 1L, and exactly one row of Orneksilin is
            // expected.
            Assert.True(TransactionHelper.Execute<InitSutOzelDurumlarTransaction>(new ObjectSelectAllRequest()).IsTransactionSuccess);
            Assert.Equal(1L, TestSupport.Scalar("select count(*) from ralsarel_tbl_sut_ozel_durum_urun where urun_id = @p0", Orneksilin));

            // The unique prefix keeps this run's prescription numbers apart from earlier runs.
            // Adding the product id gives each of the two prescriptions its own number.
            string receteNo = TestSupport.Unique("RX");
            // Builds one invoice, its prescription row and one line item for the given product,
            // all linked by the returned invoice id. Callers here ignore that id.
            Func<int, int> recete = urunId =>
            {
                int faturaId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_satis_fatura (islem_tipi) values (4) returning id"));
                TestSupport.Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, islem_no) values (@p0, @p1)", faturaId, receteNo + urunId);
                TestSupport.Scalar("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id) values (@p0, @p1)", faturaId, urunId);
                return faturaId;
            };
            recete(Orneksilin);
            recete(Ornekol);
            var uyarilar = Cagir<MedulaReceteUrunUyariResponse>(() => TransactionHelper.Execute<MedulaReceteUrunUyariTransaction>(new MedulaReceteUrunUyariRequest { ReceteNoList = new List<string> { receteNo + Orneksilin, receteNo + Ornekol } })).ResultList;
            // OrderBy on a bool puts false first, so Orneksilin's prescription comes first. Only
            // that prescription, the one holding a stored special-case product, must carry the SUT
            // warning: true for it, false for Ornekol.
            Assert.Equal(new[] { true, false }, uyarilar.OrderBy(u => u.m_recete_no != receteNo + Orneksilin).Select(u => u.m_sut_uyari));
        }

        [Fact]
        public void AnEquivalenceGroupsPublicPaymentsAreWorkedOutForTheLocalProducts()
        {
            // Each entry is urun_id, KamuOdenen and FiyatFarki. Both are printed with
            // InvariantCulture so the decimal point does not depend on the machine's culture. With
            // a 10 pharmacist discount, Ornekol shows no price difference and OrnekolFort shows
            // 5.98.
            var grup = Cagir<MustahzarEsdegerGrupStokResponse>(() => TransactionHelper.Execute<MustahzarEsdegerGrupStokTransaction>(new MustahzarEsdegerGrupStokRequest { esdeger_grup = "TE001A", eczaci_indirim = 10 }));
            Assert.Equal("TE001A", grup.esdeger_grup);
            Assert.Equal(new[] { "3800001 34.38 0", "3800002 37.82 5.98" }, grup.esgrupstok_liste.Select(s => s.urun_id + " " + s.KamuOdenen.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + s.FiyatFarki.ToString(System.Globalization.CultureInfo.InvariantCulture)));

            // Without a group the product's stored equivalence group is asked for.
            TestSupport.Scalar("insert into ralsarel_tbl_mustahzar_esgrup (urun_id, tarih, esgrup) select @p0, '2024-01-01', 'TE001A' where not exists (select 1 from ralsarel_tbl_mustahzar_esgrup where urun_id = @p0)", OrnekolFort);
            // The cast with as gives null if the response has another type, which would make the
            // next line throw. The insert above adds a group row only if the product has none, so
            // at least one stored row exists.
            var esgrup = (TransactionHelper.Execute<MustahzarEsDegerSelectByIdTransaction>(new ObjectSelectByIdRequest { id = OrnekolFort }) as ObjectSelectByIdResponse).SelectedByIdItem as ralsarel_tbl_mustahzar_esgrup[];
            Assert.Equal("TE001A", esgrup[0].esgrup);
            // Given only urun_id, the transaction takes the stored group of OrnekolFort. That is
            // the same group as above, so it returns the same two products.
            Assert.Equal(2, Cagir<MustahzarEsdegerGrupStokResponse>(() => TransactionHelper.Execute<MustahzarEsdegerGrupStokTransaction>(new MustahzarEsdegerGrupStokRequest { urun_id = OrnekolFort })).esgrupstok_liste.Count);
        }

        [Fact]
        public void AProductsFullDataIsBuiltFromItsLocalRecord()
        {
            // Unlike the service price test, the price here comes from the local row: fiyat and
            // kamufiyat are the eczane_fiyat 40 and kamu_fiyat 35 from the constructor. eczindirim
            // is the Eind of 10 passed in the request.
            var tum = Cagir<MustahzarTumVerilerResponse>(() => TransactionHelper.Execute<MustahzarTumVerilerTransaction>(new MustahzarTumVerilerRequest { UrunId = Ornekol, Eind = 10 })).yanit;
            var fiyat = Assert.Single(tum.fiyatlar);
            Assert.Equal(new[] { 40f, 35f, 10f }, new[] { fiyat.fiyat, fiyat.kamufiyat, fiyat.eczindirim });
            Assert.False(TransactionHelper.Execute<MustahzarTumVerilerTransaction>(new MustahzarTumVerilerRequest { UrunId = 3800099 }).IsTransactionSuccess);
        }

        [Fact]
        public void AProductPricedInEuroShowsItsCurrencyWithoutAFlagString()
        {
            // The upsert sets uparams back to null even when the row already exists, so the
            // currency must come from the currency table and not from a flag string.
            TestSupport.Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_id, urun_barkod, urun_adi, uparams) values (3800005, '8680380000005', 'ORNEKAL 10 MG 28 TABLET', null) on conflict (urun_id) do update set uparams = null");
            TestSupport.Scalar("insert into ralsarel_tbl_mustahzar_para_birim (urun_id, tarih, para_birim) select 3800005, '2024-01-01', 2 where not exists (select 1 from ralsarel_tbl_mustahzar_para_birim where urun_id = 3800005)");
            // The currency row inserted above must be reported as "EUR".
            Assert.Equal("EUR", Cagir<MustahzarTumVerilerResponse>(() => TransactionHelper.Execute<MustahzarTumVerilerTransaction>(new MustahzarTumVerilerRequest { UrunId = 3800005 })).ParaBirimi);
        }

        [Fact]
        public void ProductGroupsReimbursementCodesAndComingPricesAreReadFromTheDatabase()
        {
            // sira has to be at least six characters long, because its last six are parsed as a
            // number. A shorter value would make Substring throw.
            string sira = TestSupport.Unique("");
            string atc = "T38" + sira;
            TestSupport.Scalar("insert into ralsarel_tbl_urun_grup_atc (ad, kod) values ('TEST ATC GRUBU', @p0)", atc);
            // For example, if sira ends in "004217", fmg is 38004217 and the child group gets
            // 38004218. Olcu is that child's code, and the result lists the parent and then the
            // child.
            int fmg = 38000000 + int.Parse(sira.Substring(sira.Length - 6));
            TestSupport.Scalar("insert into ralsarel_tbl_urun_grup_fmg (kod, duzey, ad, parent_id) values (@p0, '1', 'ANA GRUP', 0), (@p1, '1.1', 'ALT GRUP', @p0)", fmg, fmg + 1);
            var gruplar = Cagir<MustahzarGruplarResponse>(() => TransactionHelper.Execute<MustahzarGruplarTransaction>(new MustahzarGruplarRequest { AtcKod = atc, Olcu = fmg + 1 }));
            Assert.Equal("TEST ATC GRUBU", gruplar.Atc.ad);
            Assert.Equal(new[] { "1 ANA GRUP", "1.1 ALT GRUP" }, gruplar.Fmg.Select(g => g.duzey + " " + g.ad));

            // The Where keeps only the seeded id range in the order the transaction returns it. So
            // the assert also requires the four seeded products to come back in ascending order.
            Assert.Equal(new[] { Ornekol, OrnekolFort, OrnekolSurup, Orneksilin }, Cagir<SgkEtkinKodMustahzarResponse>(() => TransactionHelper.Execute<SgkEtkinKodMustahzarSelectTransaction>(new SgkEtkinKodMustahzarRequest { SgkEtkinKod = "TSGK38" })).UrunIdList.Where(u => u >= Ornekol && u <= Orneksilin));

            // urun_id is generated by the database, and the barcode uses sira so it stays unique
            // in every run. Stock is set to 4 for the total below.
            int urunId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, eczane_fiyat, stok_miktari) values (@p0, 'GELECEK FIYAT ILACI', 50, 4) returning urun_id", "86938" + sira));
            // The new price is dated seven days ahead, which makes it a coming price for this
            // product.
            TestSupport.Scalar("insert into ralsarel_tbl_urun_fiyat (urun_id, fiyat_tarih, eczane_fiyat, kamu_fiyat) values (@p0, now() + interval '7 days', 57.5, 50)", urunId);
            // A patient and an emanet record holding this product let the second view link the
            // coming price to that patient.
            int hastaId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_cari_hasta (adi, soyadi, gsm1) values ('GELECEK', 'FIYAT', '5550000038') returning id"));
            TestSupport.Scalar("insert into ralsarel_tbl_emanet (hasta_id, urun_id, gecerli_psf_tutar) values (@p0, @p1, 50)", hastaId, urunId);

            // The view also holds other products' rows, so Single picks this run's product by its
            // generated id. Worked numbers: current 50, new 57.5, unit difference 57.5 − 50 = 7.5,
            // and total 7.5 × 4 in stock = 30.
            var fiyat = ((ObjectSelectAllResponse)TransactionHelper.Execute<GetGelecekFiyatlarTransaction>(new ObjectSelectAllRequest())).SelectedAllItem.Cast<ralsarel_view_gelecek_fiyatlar>().Single(f => f.urun_id == urunId);
            Assert.Equal(new[] { 50m, 57.5m, 7.5m, 30m }, new[] { fiyat.guncel_psf, fiyat.yeni_psf, fiyat.birim_fark, fiyat.toplam_fark });
            // The emanet view must give the patient's name and surname as one string, the gsm
            // number, and the same unit difference of 7.5 as the price view.
            var emanet = ((ObjectSelectAllResponse)TransactionHelper.Execute<GelecekFiyatlarEmanetSelectAllTransaction>(new ObjectSelectAllRequest())).SelectedAllItem.Cast<ralsarel_view_gelecek_fiyat_emanet>().Single(f => f.urun_id == urunId);
            Assert.Equal("GELECEK FIYAT", emanet.hasta_adi);
            Assert.Equal("5550000038", emanet.gsm);
            Assert.Equal(7.5m, emanet.birim_fark);
        }
    }
}
