/*
 * Drives the Medula jobs against the local portal that MedulaPortal.Baslat starts: login, the
 * monthly, daily and period lists, a prescription's content by its number, the invoice type,
 * warning codes, eligibility, and the import of prescriptions as sales. Each test builds its
 * clients from a new login page. Login fills the session values, Csrt and ViewState, that later
 * page requests rely on. Every message the jobs report goes through Mesgul into _mesajlar. Two
 * nested subclasses make a single request throw a WebException to check what the lists and imports
 * return when the connection drops. The import tests insert a product row first and read the
 * resulting sale back with SQL.
 */
using RALSAREL.Business.Transactions.Medula;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using RALSAREL.Entegration.Medula.Client;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xunit;

namespace RALSAREL.Tests.MedulaJobs
{
    /// <summary>
    /// The Medula integration's jobs as the main application calls them, against the Medula stand-in.
    /// </summary>
    public class MedulaJobsTests
    {
        /// <summary>
        /// Filled by Mesgul. xUnit creates a new instance of the class for each test, so the list
        /// starts empty in every test.
        /// </summary>
        readonly List<string> _mesajlar = new List<string>();

        public MedulaJobsTests()
        {
            // Baslat connects the database on every call, but it writes the prescription file and
            // starts the server only once, because its _basladi flag is static. Later test
            // instances reuse the running portal.
            MedulaPortal.Baslat();
        }

        /// <summary>
        /// Has the shape of the message callback that ReceteleriAl, ReceteIcerikAktar and
        /// AktarimBaslat take. It keeps only the message text and drops the title, prescription
        /// number and row, so a test can look for a code such as ERR_LOGIN.
        /// </summary>
        void Mesgul(string baslik, string receteNo, string sira, string mesaj)
        {
            _mesajlar.Add(mesaj);
        }

        /// <summary>
        /// Each type becomes a NameValue whose name and value are the same text; for example,
        /// Turler("A Grubu", "B Grubu") gives two pairs. The tests expect one package per requested
        /// type, in this order, and index the packages as paketler[0], [1] and so on.
        /// </summary>
        static List<NameValue> Turler(params string[] turler)
        {
            return turler.Select(t => new NameValue(t, t)).ToList();
        }

        [Fact]
        public void LoginOpensASessionAndAWrongPasswordIsRefused()
        {
            var ocr = MedulaPortal.GirisSayfasi();
            // The HTML kept for the view state must contain this element id. The test only checks
            // that the id is present.
            Assert.Contains("j_id_jsp_2072829783_2", ocr.HtmlForViewState);

            var client = new RxReceteNoAktarim(MedulaPortal.Kullanici, MedulaPortal.Sifre, ocr);
            // A successful LoginAc returns a non-null result and leaves both session values set.
            // The list and content requests depend on those values.
            Assert.NotNull(client.LoginAc());
            Assert.False(string.IsNullOrEmpty(client.Csrt));
            Assert.False(string.IsNullOrEmpty(client.ViewState));

            // With a wrong password LoginAc returns null.
            var refused = new RxAylik(MedulaPortal.Kullanici, "yanlis", MedulaPortal.GirisSayfasi());
            Assert.Null(refused.LoginAc());
            // A list call on a client that cannot log in returns null rather than empty packages,
            // and it reports ERR_LOGIN through the callback.
            Assert.Null(refused.ReceteleriAl("20240301", RalsarelEnum.KarekodDurum.Tümü, Turler("A Grubu"), Mesgul, false, false, false, false, false, false));
            Assert.Contains("ERR_LOGIN", _mesajlar);
        }

        [Fact]
        public void TheMonthsPrescriptionsAreListedByTypeAndQrCodeState()
        {
            var client = new RxAylik(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            var paketler = client.ReceteleriAl("20240301", RalsarelEnum.KarekodDurum.Tümü, Turler("A Grubu", "B Grubu", "C Grubu"), Mesgul, false, false, false, false, false, false);

            // Tümü applies no state filter, so the A Grubu package keeps both of its prescriptions
            // in portal order: one closed and one not.
            Assert.Equal(new[] { "MJ0001A", "MJ0002B" }, paketler[0].ReceteListesi.Select(r => r.ReceteNo));
            Assert.Equal(new[] { "Sonlandırıldı", "Sonlandırılmadı" }, paketler[0].ReceteListesi.Select(r => r.Karekod));
            Assert.Equal(new[] { "MJ0003C" }, paketler[1].ReceteListesi.Select(r => r.ReceteNo));
            // A type with no prescriptions still gets a package with an empty list, so the package
            // indexes stay aligned with the requested types.
            Assert.Empty(paketler[2].ReceteListesi);

            // 45 prescriptions come on two pages of 40; the QR code state keeps only the closed ones.
            client = new RxAylik(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            // The count of 45 holds only if the second page is read and appended: 40 from the
            // first page plus 5 from the second.
            Assert.Equal(45, client.ReceteleriAl("20240201", RalsarelEnum.KarekodDurum.Sonlandırılmış, Turler("C Grubu"), Mesgul, false, false, false, false, false, false)[0].ReceteListesi.Count);
            client = new RxAylik(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            // SonlandırılmamışVeyaKareKodsuz drops the closed MJ0001A from the same month and
            // keeps only the open MJ0002B.
            Assert.Equal(new[] { "MJ0002B" }, client.ReceteleriAl("20240301", RalsarelEnum.KarekodDurum.SonlandırılmamışVeyaKareKodsuz, Turler("A Grubu"), Mesgul, false, false, false, false, false, false)[0].ReceteListesi.Select(r => r.ReceteNo));
        }

        [Fact]
        public void TheDaysAndThePeriodsPrescriptionsAreListed()
        {
            var client = new RxGunluk(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            // The daily list takes the month and the day ("13") as separate arguments. NONE
            // applies no QR code state filter.
            var gunluk = client.ReceteleriAl("20240301", "13", RalsarelEnum.KarekodDurum.NONE, Turler("A Grubu", "B Grubu"), Mesgul, false, false, false, false, false, false, DateTime.Today, DateTime.Today);
            Assert.Equal(new[] { "MJ0001A", "MJ0002B" }, gunluk[0].ReceteListesi.Select(r => r.ReceteNo));
            // As in the monthly list, a type without prescriptions yields an empty package in its
            // place.
            Assert.Empty(gunluk[1].ReceteListesi);

            // 45 prescriptions of one day come on three pages of 20.
            var sayfali = client.ReceteleriAl("20240201", "5", RalsarelEnum.KarekodDurum.NONE, Turler("C Grubu"), Mesgul, false, false, false, false, false, false, DateTime.Today, DateTime.Today);
            // Pages of 20, 20 and 5 are joined in order, from MJP0000 to MJP0044, with no gaps or
            // repeats.
            Assert.Equal(Enumerable.Range(0, 45).Select(i => "MJP" + i.ToString("D4")), sayfali[0].ReceteListesi.Select(r => r.ReceteNo));

            // Period form: the month and day are empty, the last argument is true, and the two
            // dates bound the range. Sonlandirilmadi keeps only the open prescription of that
            // range.
            var donemlik = new RxGunluk(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi())
                .ReceteleriAl("", "", RalsarelEnum.KarekodDurum.Sonlandirilmadi, Turler("A Grubu"), Mesgul, false, false, false, false, false, false, new DateTime(2024, 3, 10), new DateTime(2024, 3, 25), true);
            Assert.Equal(new[] { "MJ0002B" }, donemlik[0].ReceteListesi.Select(r => r.ReceteNo));
        }

        /// <summary>A daily list client whose connection drops when the "B Grubu" list is asked for.</summary>
        class KopanRxGunluk : RxGunluk
        {
            public KopanRxGunluk() : base(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi()) { }

            /// <summary>
            /// In the posted form data the space in "B Grubu" is encoded as '+'. Only the B Grubu
            /// list request therefore throws; every other request goes to the base implementation.
            /// </summary>
            public override RalsarelMedulaResponse PageRequest(string url, string urlReferrer, string postData, string method, bool autoDirect)
            {
                if (postData != null && postData.Contains("=B+Grubu"))
                    throw new WebException("Bağlantı koptu");
                return base.PageRequest(url, urlReferrer, postData, method, autoDirect);
            }
        }

        [Fact]
        public void ADaysListCutOffByANetworkFailureIsNotTakenForTheWholeList()
        {
            // The A Grubu package is fetched before B fails, yet the whole call returns null
            // rather than a result that holds only A's package.
            Assert.Null(new KopanRxGunluk().ReceteleriAl("20240301", "13", RalsarelEnum.KarekodDurum.NONE, Turler("A Grubu", "B Grubu"), Mesgul, false, false, false, false, false, false, DateTime.Today, DateTime.Today));
        }

        [Fact]
        public void APeriodOfOneDayListsThatDaysPrescriptions()
        {
            var tekGun = new RxGunluk(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi())
                .ReceteleriAl("", "", RalsarelEnum.KarekodDurum.NONE, Turler("A Grubu"), Mesgul, false, false, false, false, false, false, new DateTime(2024, 3, 13), new DateTime(2024, 3, 13), true);
            // With the start and end on the same day, that day's prescriptions are listed, so the
            // range's end is inclusive.
            Assert.Equal(new[] { "MJ0001A", "MJ0002B" }, tekGun[0].ReceteListesi.Select(r => r.ReceteNo));
        }

        [Fact]
        public void APrescriptionIsTakenByItsNumberWithItsDrugs()
        {
            var client = new RxReceteNoAktarim(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            // A number the portal does not know sits between two known ones, to check that the
            // list keeps going past it.
            var receteler = client.ReceteIcerikAktar(new List<string> { "MJ0001A", "YOK0001", "MJ0002B" }, false, false, Mesgul);

            // One rx comes back for each requested number, in input order, including the unknown
            // one.
            Assert.Equal(3, receteler.Count);
            // Returns the value of the named field in NvList, or null when the field is absent.
            Func<rx, string, string> alan = (r, ad) => r.NvList.FirstOrDefault(n => n.Name == ad)?.Value;
            Assert.Equal("MJ0001A", alan(receteler[0], "ReceteNo"));
            Assert.Equal("10000000146", alan(receteler[0], "ReceteSahibiTC"));
            Assert.Equal("AYŞE", alan(receteler[0], "ReceteSahibiAdi"));
            // A closed prescription has isEnded set. An open one carries its state text in
            // KkDurum.
            Assert.True(receteler[0].isEnded);
            Assert.Equal("Sonlandırılmadı", receteler[2].KkDurum);
            // Drug lines come back in prescription order, each with a barcode field and a quantity
            // field in ResList.
            Assert.Equal(new[] { "8699546090117", "8699514010147" }, receteler[0].rp_ilacListesi.Select(p => p.ResList.First(n => n.Name == "barkod").Value));
            Assert.Equal(new[] { "2", "1" }, receteler[0].rp_ilacListesi.Select(p => p.ResList.First(n => n.Name == "adet").Value));
            // The unknown number's rx has either no NvList or an empty one.
            Assert.Empty(receteler[1].NvList ?? new List<NameValue>());
            // The report field of a drug line comes through as text.
            Assert.Equal("04.01", receteler[2].rp_ilacListesi.Single().ResList.First(n => n.Name == "rapor").Value);
            // Of the three numbers, only the unknown one is left in the queue.
            Assert.Equal(new[] { "YOK0001" }, client.RxListKuyruktaKalanlar);

            // ReceteNoKontrol is true for a number the portal knows and false for an unknown one.
            Assert.True(client.ReceteNoKontrol("MJ0003C"));
            Assert.False(client.ReceteNoKontrol("YOK0001"));
            Assert.True(client.ReceteTipiKarekodAktar("MJ0003C"));
        }

        [Fact]
        public void APrescriptionsInvoiceTypeAndWarningCodesAreRead()
        {
            var client = new RxReceteNoAktarim(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            // FaturaTuruAl returns the invoice type as text, which for MJ0003C is a type group.
            Assert.Equal("B Grubu", client.FaturaTuruAl("MJ0003C"));

            // Warning codes are grouped per drug, each group holding code and description pairs.
            var teshisler = client.ReceteUyariKoduAl("MJ0001A");
            var teshis = Assert.Single(teshisler);
            Assert.Equal("AUGMENTIN BID 1000 MG 14 TABLET", teshis.IlacAdi);
            Assert.Equal("1013", teshis.TeshisDetayListesi.Single().Kod);
            Assert.Equal("Etken madde doz aşımı", teshis.TeshisDetayListesi.Single().Tanim);
            // A known prescription without warnings gives an empty list. An unknown number gives
            // null.
            Assert.Empty(client.ReceteUyariKoduAl("MJ0003C"));
            Assert.Null(client.ReceteUyariKoduAl("YOK0001"));
        }

        [Fact]
        public void ThePatientsEligibilityGivesGenderAndBirthDate()
        {
            var client = new RxReceteNoAktarim(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            // The eligibility answer reuses the name fields: adi carries the gender and soyadi the
            // birth date as dd.MM.yyyy text.
            var hasta = client.MustehaklikSorgula("10000000278", new DateTime(2024, 3, 13));
            Assert.Equal("Erkek", hasta.adi);
            Assert.Equal("15.06.1975", hasta.soyadi);

            // An identity number unknown to the portal yields null.
            Assert.Null(client.MustehaklikSorgula("19999999990", new DateTime(2024, 3, 13)));
        }

        [Fact]
        public void AnImportedPrescriptionIsStoredAsASale()
        {
            // The barcode includes this run's time stamp, so the product row cannot clash with
            // rows left by earlier runs. The drug is marked as requiring a QR code notification.
            TestSupport.Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, kamu_fiyat, eczane_fiyat, stok_miktari, karekod_bildirimi_zorunlu) values (@p0, @p1, 12.65, 12.65, 5, true)",
                MedulaPortal.AktarilacakBarkod, "MJ TEST ILACI");

            var client = new RxReceteNoAktarim(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            // With the QR code transfer on, the closed prescription's closing is cancelled and redone around
            // reading its codes, which go with the sale's line.
            client.AktarimBaslat(new List<string> { MedulaPortal.AktarilacakReceteNo }, true, false, false, false, false, Mesgul, false);

            // Nothing is left untransferred. ralsarelId of the single imported rx is the id of the
            // sale invoice that the queries below filter on.
            Assert.Empty(client.RxListAktarilmayan);
            int satisId = Assert.Single(client.RxList).ralsarelId;
            // The sale's prescription row must link to a patient with the run's identity number,
            // have the Normal invoice type and be marked closed.
            Assert.Equal(MedulaPortal.AktarilacakReceteNo, TestSupport.Scalar(
                "select r.islem_no from ralsarel_tbl_satis_recete r join ralsarel_tbl_cari_hasta h on h.id = r.hasta_id where r.fatura_id = @p0 and h.tckn = @p1 and r.medula_fatura_tipi = 'Normal' and r.sonlandirilmis",
                satisId, MedulaPortal.AktarilacakTckn));
            // The sale has one line for the inserted product, with one unit given.
            Assert.Equal(MedulaPortal.AktarilacakBarkod, TestSupport.Scalar(
                "select m.urun_barkod from ralsarel_tbl_satis_fatura_kalem k join ralsarel_tbl_mustahzar_temel m on m.urun_id = k.urun_id where k.satis_fatura_id = @p0 and k.verilen_adet = 1", satisId));
            // The QR code row hangs on that sale line, with the lot and expiry taken from the
            // run's QR code.
            Assert.Equal("L1", TestSupport.Scalar(
                "select q.parti_numarasi from ralsarel_tbl_qr_kod q join ralsarel_tbl_satis_fatura_kalem k on k.id = q.satis_fatura_kalem_id where k.satis_fatura_id = @p0 and q.miad = '2026-06-30'", satisId));
        }

        [Fact]
        public void AClosedPrescriptionImportedWithoutItsQrCodesIsKeptToBeTakenAgain()
        {
            // This drug requires QR codes, but the portal's prescription for it carries none.
            TestSupport.Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, kamu_fiyat, eczane_fiyat, stok_miktari, karekod_bildirimi_zorunlu) values (@p0, @p1, 12.65, 12.65, 5, true)",
                MedulaPortal.KarekodsuzBarkod, "MJ KAREKODSUZ ILAC");

            var client = new RxReceteNoAktarim(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            // The first flag is false, so the QR code transfer is off for this import.
            client.AktarimBaslat(new List<string> { MedulaPortal.KarekodsuzReceteNo }, false, false, false, false, false, Mesgul, false);

            // The prescription is still stored as a sale.
            Assert.True(Assert.Single(client.RxList).ralsarelId > 0);
            // The prescription is also recorded, under its number, in the table of prescriptions
            // not transferred, with a repeat count of 1.
            var kayitlar = (TransactionHelper.Execute<MedulaAktarilayanReceteSelectByReceteNumarasiTransaction>(
                new MedulaAktarilmayanReceteSelectByUserIdRequest { ReceteNo = MedulaPortal.KarekodsuzReceteNo }) as MedulaAktarilmayanReceteSelectByUserIdResponse).ReceteList;
            Assert.Equal(1, Assert.Single(kayitlar).tekrar_sayisi);
        }

        /// <summary>The portal stops answering when MJ0003C is queried.</summary>
        class KopanPortal : RxReceteNoAktarim
        {
            public KopanPortal() : base(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi()) { }

            /// <summary>
            /// Only MJ0003C throws. It is the first number of the first package in the test below.
            /// </summary>
            protected override RalsarelMedulaResponse _sorguYap(string receteNo, string referrer)
            {
                if (receteNo == "MJ0003C")
                {
                    throw new WebException("Sayfaya ulaşılamadı");
                }
                return base._sorguYap(receteNo, referrer);
            }
        }

        [Fact]
        public void ThePrescriptionsLeftInAPackageThePortalFailedOnAreQueued()
        {
            var client = new KopanPortal();
            // Package A starts with the failing number and then has an unknown one. Package B
            // holds only an unknown number.
            var paketler = new List<MdlReceteListePaket>
            {
                new MdlReceteListePaket("A Grubu", new List<rxBasicInfo> { new rxBasicInfo { ReceteNo = "MJ0003C" }, new rxBasicInfo { ReceteNo = "YOK0003" } }),
                new MdlReceteListePaket("B Grubu", new List<rxBasicInfo> { new rxBasicInfo { ReceteNo = "YOK0004" } })
            };
            // ReceteleriAktar still returns true although one query threw.
            Assert.True(client.ReceteleriAktar(paketler, Mesgul));

            // After the failure, MJ0003C and the rest of its package are put in the queue without
            // YOK0003 being queried.
            Assert.Equal(new[] { "MJ0003C", "YOK0003" }, client.RxListKuyruktaKalanlar);
            // The next package is still processed: YOK0004 is queried, is not found, and lands in
            // the not-transferred list.
            Assert.Equal("YOK0004", Assert.Single(client.RxListAktarilmayan).receteNo);
        }

        [Fact]
        public void AnUnknownPrescriptionNumberIsNotImported()
        {
            var client = new RxReceteNoAktarim(MedulaPortal.Kullanici, MedulaPortal.Sifre, MedulaPortal.GirisSayfasi());
            client.AktarimBaslat(new List<string> { "YOK0002" }, false, false, false, false, false, Mesgul, false);

            // An unknown number is not taken as a login failure. Nothing is imported, and the
            // number is reported as not transferred.
            Assert.False(client.loginFailed);
            Assert.Empty(client.RxList);
            Assert.Equal("YOK0002", Assert.Single(client.RxListAktarilmayan).receteNo);
        }
    }
}
