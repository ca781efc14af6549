/*
 * Seeds one day with two sales by the same user. The first is a retail sale to the test's patient
 * with two lines: 2 of a Normal product for 22, and 1 of a Kırmızı product for 11. The second is a
 * prescription sale of 5 Normal for 55, made to another patient, but its prescription names the
 * test's patient. The facts run the sales summaries and their filters, the detail and stock level
 * lists, the yearly sales, the doctor list and the group turnover over this data. Product groups
 * and a doctor are built inline where a fact needs them. xUnit gives each fact a new instance, so
 * every fact starts from fresh rows on a day of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.Buying;
using RALSAREL.Business.Transactions.Reports.Envanter;
using RALSAREL.Business.Transactions.Reports.Satis;
using RALSAREL.Business.Transactions.Reports.YılSonuRapor;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari;
using RALSAREL.Common.BusinessMessages.Selling.Reports;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The sales summaries (one row a sale line, with its product, patient, seller and profit) and their
    /// filters, the yearly sales of products, the turnover by product group and the monthly summaries.
    /// </summary>
    public class SalesReportTests
    {
        private readonly DateTime gun = Day();
        private readonly int hastaId, userId, normalUrun, kirmiziUrun, satisId, receteId;

        public SalesReportTests()
        {
            TestSupport.ConnectDatabase();
            hastaId = NewPatient();
            userId = NewUser();
            normalUrun = NewProduct();
            kirmiziUrun = NewProduct("Kırmızı");
            // The unit costs are 5 for the Normal line and 4 for the Kırmızı line. They feed the
            // profit figures.
            satisId = NewSale(gun.AddHours(9), hastaId, userId, false, null, (normalUrun, 2, 22m, 5m), (kirmiziUrun, 1, 11m, 4m));
            // A patient share of 0 makes the institution's share the whole 55.
            receteId = NewSale(gun.AddHours(15), NewPatient(), userId, true, 0m, (normalUrun, 5, 55m, 5m));
            // The prescription row names the test's patient, though the sale itself went to
            // another new patient.
            NewRecete(receteId, hastaId, gun);
        }

        /// <summary>
        /// Sets both dates to the test's day, overwriting any the caller gave, then runs the ranged
        /// summary. A null list is returned as empty.
        /// </summary>
        private List<ralsarel_view_satis_kalem_ozet_bilgi> Ozet(RptUrunselSatisRequest request)
        {
            request.baslangic_tarihi = gun;
            request.bitis_tarihi = gun;
            return Run<RptUrunselSatisResponse, RptSatisOzetBilgiUrunAralikliSelectTransaction>(request).SatisOzetBilgi ?? new List<ralsarel_view_satis_kalem_ozet_bilgi>();
        }

        [Fact]
        public void TheSalesSummaryListsTheDaysLinesWithTheirProfit()
        {
            var response = Run<RptUrunselSatisResponse, RptSatisOzetBilgiSelectTransaction>(new RptUrunselSatisRequest { baslangic_tarihi = gun, bitis_tarihi = gun });
            Assert.True(response.IsTransactionSuccess);
            var satirlar = response.SatisOzetBilgi;
            // Lines come in sale order, then line order. satis_sira counts from 1 within each
            // sale.
            Assert.Equal(new[] { (satisId, 1, normalUrun, 2), (satisId, 2, kirmiziUrun, 1), (receteId, 1, normalUrun, 5) },
                         satirlar.Select(x => (x.satis_fatura_id, x.satis_sira, x.urun_id, x.verilen_adet)));
            var ilk = satirlar[0];
            // The first line's net is round(22 / 1.1, 2) = 20, and its profit is 20 − 2 × 5 = 10.
            Assert.Equal((22m, 20m, 10m), (ilk.genel_iskonto_sonrasi_toplam_brut_tutar, ilk.iskonto_sonrasi_net_tutar, ilk.urun_karlilik));
            Assert.Equal(("Perakende Satış", false, 22m), (ilk.satis_tip, ilk.receteli, ilk.gecerli_toplam_psf));
            Assert.StartsWith("rapor", ilk.kullanici_adi);
            Assert.StartsWith("Rapor Hasta", ilk.hasta_adi);
            Assert.Equal("Reçeteli Satış", satirlar[2].satis_tip);
        }

        [Fact]
        public void TheSalesSummaryIsFilteredByPatientPrescriptionTypeControlledDrugsAndGroup()
        {
            // Two rows come back: the retail sale's lines. The prescription sale is not counted,
            // since it was made to another patient, even though its prescription names this one.
            Assert.Equal(2, Ozet(new RptUrunselSatisRequest { hasta_id = hastaId }).Count);
            // Only the Kırmızı product is expected as controlled.
            Assert.Equal(new[] { kirmiziUrun }, Ozet(new RptUrunselSatisRequest { kontrole_tabi_urun = true }).Select(x => x.urun_id));
            Assert.Equal(new[] { kirmiziUrun }, Ozet(new RptUrunselSatisRequest { recete_tipi = "Kırmızı" }).Select(x => x.urun_id));

            // A product of a group under the asked one counts; the asked group's own products count too.
            int ana = Int("insert into ralsarel_tbl_urun_grup (parentid, grupadi) values (0, @p0) returning id", "Ana" + UniqueNumber());
            // The child group. The product is linked to it alone, not to the parent.
            int alt = Int("insert into ralsarel_tbl_urun_grup (parentid, grupadi) values (@p0, @p1) returning id", ana, "Alt" + UniqueNumber());
            Int("insert into ralsarel_tbl_urun_grup_mustahzar_temel (urun_grup_id, urun_id) values (@p0, @p1) returning id", alt, kirmiziUrun);
            // Asking for the parent finds the product through its child group, and the row carries
            // both ids.
            var grup = Assert.Single(Ozet(new RptUrunselSatisRequest { urun_grup_id = ana }));
            Assert.Equal((kirmiziUrun, alt, ana), (grup.urun_id, grup.urun_grup_id, grup.parentid));
            // A group id far past the child's is expected to match nothing.
            Assert.Empty(Ozet(new RptUrunselSatisRequest { urun_grup_id = alt + 1000000 }));

            var yil = Run<ObjectSelectAllResponse, YillikOzetSelectTransaction>(new YillikOzetRequest { BaslangicTarih = gun, BitisTarih = gun, UrunGrupId = ana });
            var ay = ((ralsarel_view_satis_aylik_ozet_bilgi[])yil.SelectedAllItem).Single();
            // The month key is the day in yyyy-MM form. Only the Kırmızı line, 1 for 11 from the
            // retail sale (islem_tipi 1), counts toward the group.
            Assert.Equal((gun.ToString("yyyy-MM"), 1L, 11m, 1), (ay.satis_tarih_ay, ay.verilen_adet, ay.genel_iskonto_sonrasi_toplam_brut_tutar, ay.islem_tipi));
            var aylik = Run<ObjectSelectAllResponse, AylikKategoriOzetSelectTransaction>(new AylikKategoriOzetRequest { Tarih = gun, UrunGrupId = ana, SatisTipi = 4 });
            Assert.False(aylik.IsTransactionSuccess);
        }

        [Fact]
        public void TheDetailedSummaryFiltersByKindQuantityAndMoment()
        {
            // Fills in the day and the Normal product on each request and returns the sold
            // quantities. A null list gives an empty result.
            Func<RptUrunselSatisListDetailRequest, IEnumerable<int>> detay = request =>
            {
                request.baslangic_tarihi = gun;
                request.bitis_tarihi = gun;
                request.UrunIdList = new List<ralsarel_view_mustahzar_static_data> { new ralsarel_view_mustahzar_static_data { urun_id = normalUrun } };
                var list = Run<RptGenelSatisDetaylariResponse, RptSatisOzetBilgiSelectListDetailTransaction>(request).SatisOzetBilgi;
                return list == null ? new int[0] : list.Select(x => x.verilen_adet);
            };
            // Unfiltered, both the retail line of 2 and the prescription line of 5 come back.
            Assert.Equal(new[] { 2, 5 }, detay(new RptUrunselSatisListDetailRequest()));
            // IslemTipi 4 keeps only the prescription sale.
            Assert.Equal(new[] { 5 }, detay(new RptUrunselSatisListDetailRequest { IslemTipi = 4 }));
            // A minimum quantity of 3 drops the line of 2.
            Assert.Equal(new[] { 5 }, detay(new RptUrunselSatisListDetailRequest { SatMikBas = 3 }));
            // An end at noon keeps the 9:00 sale and drops the 15:00 one.
            Assert.Equal(new[] { 2 }, detay(new RptUrunselSatisListDetailRequest { BitisTarihSaat = gun.AddHours(12) }));
            Assert.Empty(detay(new RptUrunselSatisListDetailRequest { SadeceKurumaYapilanSatislar = true }));

            // The plain list for the Kırmızı product gives its single line of 11.
            var liste = Run<RptUrunselSatisListResponse, RptSatisOzetBilgiSelectListTransaction>(new RptUrunselSatisListRequest
            {
                baslangic_tarihi = gun, bitis_tarihi = gun, UrunIdList = new List<ralsarel_view_mustahzar_static_data> { new ralsarel_view_mustahzar_static_data { urun_id = kirmiziUrun } }
            });
            Assert.Equal(11m, Assert.Single(liste.SatisOzetBilgi).genel_iskonto_sonrasi_toplam_brut_tutar);

            var seviye = Run<UrunStokSeviyeRaporResponse, UrunStokSeviyeKontrolRaporSelectByIdListTransaction>(new UrunStokSeviyeRaporRequest
            {
                BaslangicTarihi = gun, BitisTarihi = gun, UrunIdList = new List<int> { normalUrun }
            });
            // Each row carries the card's warehouse price of 20 beside the sold quantity.
            Assert.Equal(new[] { (2, 20m), (5, 20m) }, seviye.UrunStokSeviyeList.Select(x => (x.verilen_adet, x.depocu_fiyat)));
        }

        [Fact]
        public void TheYearlySalesGiveEveryAskedProductARowAndTheDoctorListTheirPrescriptions()
        {
            int bugunSatilan = NewProduct(), satilmayan = NewProduct();
            // This sale is dated now rather than on the test's day, because the request below
            // carries no period.
            NewSale(DateTime.Now, hastaId, userId, false, null, (bugunSatilan, 3, 30m, 5m));
            var yillik = Run<YillikSatisListeResponse, UrunHareketSatisRaporlamaYillikSatisTransaction>(new YillikSatisListeRequest { UrunIdList = new List<int> { bugunSatilan, satilmayan } });
            // A product that was asked for but never sold still gets a row, with quantity 0 and a
            // date of DateTime.MinValue.
            Assert.Equal(new[] { (bugunSatilan, 3), (satilmayan, 0) }, yillik.SatisOzetBilgi.Select(x => (x.urun_id, x.verilen_adet)));
            Assert.Equal(DateTime.MinValue, yillik.SatisOzetBilgi[1].satis_tarih);

            int doktorId = Int("insert into ralsarel_tbl_cari_doktor (adi, soyadi) values ('Dr', @p0) returning id", "Rapor" + UniqueNumber());
            // Links the new doctor to the prescription of the prescription sale.
            Int("update ralsarel_tbl_satis_recete set doktor_id = @p0 where fatura_id = @p1 returning id", doktorId, receteId);
            var doktor = Run<RptDoktorSatisSelectResponse, RptDoktorSatisSelectTransaction>(new RptDoktorSatisSelectRequest { doktor_id = doktorId, baslangic_tarihi = gun, bitis_tarihi = gun });
            var satir = Assert.Single(doktor.SatisList);
            // The doctor's one row is that sale: 5 of the Normal product for 55.
            Assert.Equal((receteId, normalUrun, 5, 55m), (satir.fatura_id, satir.urun_id, satir.verilen_adet, satir.toplam_brut));
        }

        [Fact]
        public void TheGroupTurnoverCountsAProductUnderItsAncestorAtTheAskedLevel()
        {
            int ana = Int("insert into ralsarel_tbl_urun_grup (parentid, grupadi) values (0, @p0) returning id", "Ciro" + UniqueNumber());
            int alt = Int("insert into ralsarel_tbl_urun_grup (parentid, grupadi) values (@p0, @p1) returning id", ana, "CiroAlt" + UniqueNumber());
            Int("insert into ralsarel_tbl_urun_grup_mustahzar_temel (urun_grup_id, urun_id) values (@p0, @p1) returning id", alt, normalUrun);
            // Maps each group name to its turnover at the given level for the test's day.
            // ToDictionary throws if two rows share a name.
            Func<int, Dictionary<string, decimal>> ciro = seviye => Run<GrupBazliCiroReportObjectSelectRespose, GrupBazliCiroReportTransaction>(
                new GrupBazliCiroReportObjectSelectRequest { _ciro_katman_id = seviye, _ciro_tarih_baslangis = gun, _ciro_tarih_bitis = gun })
                .Cirolist.ToDictionary(x => x.grupadi, x => x.tutar);

            // At level 1, the Normal product, linked only to the child group, counts under its
            // parent: 22 + 55 = 77.
            var ust = ciro(1);
            Assert.Equal(77m, ust.Single(x => x.Key.StartsWith("Ciro")).Value);
            // The Kırmızı product belongs to no group here, so its 11 falls under "Grupsuz".
            Assert.Equal(11m, ust["Grupsuz"]);
            // At level 2, the same 77 shows under the child group itself.
            Assert.Equal(77m, ciro(2).Single(x => x.Key.StartsWith("CiroAlt")).Value);
        }
    }
}
