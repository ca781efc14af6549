/*
 * Holds the application's fixed lookup tables as static dictionaries and one list. Each table
 * pairs a numeric or short text code with Turkish display text, or display text with a code. Every
 * table starts empty from its field initializer and gets its entries when BuildData runs the
 * private Build methods in sequence; BuildData returns at once if _IslemTipleri already has
 * entries. The public properties hand out the same live instances the builders fill, so a reader
 * that runs before BuildData sees empty collections, and an Add or Remove by any caller changes
 * the data for the whole process. The VAT table and aktifKDVOrani read RegHelper.KibrisSurum;
 * GetEFaturaEntegrator is the one helper that turns a missing key into an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Common.StaticData
{
    /// <summary>
    /// A static class keeps no instance state: every table lives in a static readonly field.
    /// Readonly only fixes the reference, so entries can still be added after construction.
    /// BuildData is the one entry point that fills the tables, and it has to run before any
    /// property here returns data.
    /// </summary>
    public static class Tipler
    {
        /// <summary>
        /// The field initializers create each collection empty when the class is first touched,
        /// before any static method can run. An unbuilt table is therefore empty rather than null,
        /// so enumerating it or calling Count is harmless, but an indexer lookup throws
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<int, string> _OdemeTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _IslemTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _IslemTipleriEkle = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _StokITSIslemTipleri = new Dictionary<int, string>();

        /// <summary>
        /// Tables typed string-to-int map display text to a code, the reverse of the int-to-string
        /// ones. A lookup here matches the text exactly, using the default ordinal, case-sensitive
        /// comparer, so "Tümü" and "TÜMÜ" count as different keys.
        /// </summary>
        private static readonly Dictionary<string, int> _FaturaTipleri = new Dictionary<string, int>();

        private static readonly Dictionary<string, int> _FaturaTipleriEkle = new Dictionary<string, int>();

        private static readonly Dictionary<string, int> _EFaturaTipleri = new Dictionary<string, int>();

        private static readonly Dictionary<string, int> _EFaturaTipleriAlimIade = new Dictionary<string, int>();

        private static readonly Dictionary<string, int> _CariTipleri = new Dictionary<string, int>();

        private static readonly Dictionary<string, int> _Haftalar = new Dictionary<string, int>();

        private static readonly Dictionary<string, string> _ReceteTipleri = new Dictionary<string, string>();

        private static readonly Dictionary<string, string> _UrunBirimleri = new Dictionary<string, string>();

        private static readonly Dictionary<string, int> _KkiDurumlari = new Dictionary<string, int>();

        private static readonly Dictionary<string, int> _Periyot = new Dictionary<string, int>();

        private static readonly Dictionary<string, int> _FiyatDegisimDurumlari = new Dictionary<string, int>();

        private static readonly Dictionary<int, string> _CariHareketler = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _HastaTipi = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _ReceteAltTurleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _KapsamTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _FiyatTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _SatisTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _VeresiyeTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _SatisKisaltmaTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _AnaKurumlar = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _ReceteliKarsilamaTipleri = new Dictionary<int, string>();

        /// <summary>
        /// A List rather than a dictionary, so its entries keep the order in which
        /// BuildKurumOdemeTipleri adds them and can be read by index. Nothing stops two entries
        /// from holding the same FiyatTipi.
        /// </summary>
        private static readonly List<Objects.Commercial.Cards.KamuFiyatKarsilama> _KurumOdemeTipleri = new List<Objects.Commercial.Cards.KamuFiyatKarsilama>();

        private static readonly Dictionary<int, string> _ItsIslemTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _ItsHataTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<string, int> _IlacTipleri = new Dictionary<string, int>();

        private static readonly Dictionary<int, string> _QrCodeDurumTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _LogIslemTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<string, string> _PerakendeUrunTipleri = new Dictionary<string, string>();

        private static readonly Dictionary<string, string> _DeaktivasyonTipleri = new Dictionary<string, string>();
        private static readonly Dictionary<int, string> _KareKodAktarimTipleri = new Dictionary<int, string>();
        /// <summary>
        /// The expression-bodied getter reads the field on each call and returns the same instance
        /// every time, exactly as the block-bodied getters elsewhere in the class do.
        /// </summary>
        public static Dictionary<int, string> KareKodAktarimTipleri => _KareKodAktarimTipleri;
        private static readonly Dictionary<string, int> _MustahzarToklukDurum = new Dictionary<string, int>();

        private static readonly Dictionary<string, string> _SigortaKurumTipleri = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> _MediclaimKurumTipleri = new Dictionary<string, string>();
        /// <summary>
        /// Maps the upper-case text codes, which SigortaKurumTipleri and MediclaimKurumTipleri also
        /// use as keys, to integers. A code found in one of those tables has a number here only if
        /// the exact same string was added to this one.
        /// </summary>
        private static readonly Dictionary<string, int> _KurumEsleme = new Dictionary<string, int>();

        private static readonly Dictionary<string, string> _YetkilendirmeSayfaTipleri = new Dictionary<string, string>();
        private static readonly Dictionary<int, string> _MedulaOtomatikHareketTipleri = new Dictionary<int, string>();
        private static readonly Dictionary<string, int> _CekSenetTahsilatTipleri = new Dictionary<string, int>();

        private static readonly Dictionary<int, string> _TakasFiyatTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _SmsServisTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _EbotServisNoktasiTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _LogoutIslemTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _DovizTipleri = new Dictionary<int, string>();
        private static readonly Dictionary<string, int> _EnvanterIslemTipleri = new Dictionary<string, int>();


        private static readonly Dictionary<string, int> _SatisFiyatBelirlemeTipleri = new Dictionary<string, int>();


        private static readonly Dictionary<string, int> _GunSonuRaporOperationTypes = new Dictionary<string, int>();

        private static readonly Dictionary<int, string> _ItsBildirimTipleri = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _TakasTipleri = new Dictionary<int, string>();
        private static readonly Dictionary<int, string> _SatisFiltreleme = new Dictionary<int, string>();
        private static readonly Dictionary<int, string> _KDVOrani = new Dictionary<int, string>();
        private static readonly Dictionary<int, string> _ERecete = new Dictionary<int, string>();
        private static readonly Dictionary<string, string> _MedulaTur = new Dictionary<string, string>();
        private static readonly Dictionary<int, string> _Fatura = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> _GorevTipleri = new Dictionary<int, string>();
        /// <summary>
        /// Returns the shared instance that BuildGorevTipleri fills with keys 0 to 2.
        /// </summary>
        public static Dictionary<int, string> GorevTipleri => _GorevTipleri;

        private static readonly Dictionary<int, string> _MedulaFaturaTurleri = new Dictionary<int, string>();
        private static readonly Dictionary<string, string> _ReceteliSatisReceteTipleri = new Dictionary<string, string>();

        /// <summary>
        /// These two strings serve as the values of _GosterimDurumuTipleri. Callers can compare a
        /// looked-up value with these constants instead of repeating the literal text.
        /// </summary>
        public const string ButonuGoster = "Butonu Göster";
        public const string ButonuGosterme = "Butonu Gösterme";


        /// <summary>
        /// The property sits above the field it returns. This is fine because the getter reads the
        /// field only when called, and the static initializers have run by then.
        /// </summary>
        public static Dictionary<int, string> MedulaIlacBakGoster => _GosterimDurumuTipleri;
        private static readonly Dictionary<int, string> _GosterimDurumuTipleri = new Dictionary<int, string>();




        /// <summary>
        /// Fills every table by calling its Build method once. Dictionary.Add throws
        /// ArgumentException on a key that is already present, so running the builders a second
        /// time would throw on the first table. The early return stops that. If a builder throws
        /// partway through, the tables built before it keep their entries and the later ones stay
        /// empty. Because _IslemTipleri is filled first, any later call then returns early without
        /// filling the rest.
        /// </summary>
        public static void BuildData()
        {
            //bootstrap kendi setinde önce burada tekrardan dolduruyor 
            //önceki datayı silmediği için üstüne ekliyor ve tekrar tekrar 
            //bootstrap_default kutusu yaratabiliyordu
            if (_IslemTipleri.Any())
                return;

            // This call must stay first. The guard above tests _IslemTipleri, so it is the table
            // whose contents mark the whole set as built. If another builder ran first and then
            // threw, _IslemTipleri would still be empty and a retry would run that builder again.
            BuildIslemTipleri();
            BuildIslemTipleriEkle();
            BuildFaturaTipleri();
            BuildFaturaTipleriEkle();
            BuildCariTipleri();
            BuildHaftalar();
            BuildReceteTipleri();
            BuildUrunBirimleri();
            BuildKkiDurumlari();
            BuildFiyatDegisimDurumlari();
            BuildHastaTipleri();
            BuildReceteAltTurleri();
            BuildHareketler();
            BuildOdemeTipleri();
            BuildKapsamTipleri();
            BuildFiyatTipleri();
            BuildPeriyot();
            BuildAnaKurumlar();
            BuildKurumOdemeTipleri();
            BuildSatisTipleri();
            BuildVeresiyeTipleri();
            BuildSatisKisaltmaTipleri();
            BuildReceteliKarsilamaTipleri();
            BuildItsHataTipleri();
            BuildItsIslemTipleri();
            BuildIlacTipleri();
            BuildQrCodeDurumTipleri();
            BuildLogIslemTipleri();
            BuildLogOutIslemTipleri();
            BuildEFaturaTipleri();
            BuildEFaturaTipleriAlimIade();
            BuildPerakendeUrunTipleri();
            BuildDeaktivasyonTipleri();
            BuildKareKodAktarimTipleri();
            BuildYetkilendirmeSayfaTipleri();
            BuildSigortaKurumTipleri();
            BuildMediclaimKurumTipleri();
            BuildKurumEsleme();
            BuildMedulaOtomatikHareketTipleri();
            BuildCekSenetTahsilatTipleri();
            BuildTakasFiyatTipleri();
            BuildSmsServisTipleri();
            BuildEbotServisNoktasi();
            BuildStokItsIslemTipleri();
            BuildDovizTipleri();
            BuildEnvanterIslemTipi();
            BuildSatisFiyatBelirlemeTipleri();
            BuildGunSonuRaporOperationTypes();
            BuildMustahzarToklukDurumTipleri();
            BuildItsBildirimTipleri();
            BuildTakasTipleri();
            BuildErecete();
            BuildMedulaTur();
            BuildFatura();
            BuildSatisFiltreleme();
            BuildKdvOrani();


            // Each of these builders fills its own table. None reads another table, so their order
            // among themselves does not change any result.
            BuildGorevTipleri();
            BuildMedulaFaturaTurleri();
            BuildReceteliSatisReceteTipleri();
            BuildFiyatSecimiTipleri();


            // The Prim builders fill three text-to-code tables and then three code-to-text tables
            // holding the same pairs in reverse. Changing an entry means changing both builders of
            // its pair.
            BuildPrimHedefZamanTipleri();
            BuildPrimHedefTipleri();
            BuildPrimHedefTuruTipleri();
            BuildPrimHedefZamanTipleriValue();
            BuildPrimHedefTipleriValue();
            BuildPrimHedefTuruTipleriValue();

            // These fill the e-invoice tables. The keys of the first one line up with the EFatura
            // constants, and GetEFaturaEntegrator looks those keys up.
            BuildEfaturaFirmaTipleriValue();
            BuildEfaturaFaturaTuruTipleriValue();
            BuildEfaturaFaturaYonuTipleriValue();
            BuildEfaturaFaturaTarihTipleriValue();


            // The last builder maps the two button-visibility constants to keys 0 and 1. This
            // works only because those const strings are compile-time values that already exist
            // when BuildData runs.
            BuildMedulaReceteTipleri();
            BuildEczaciPOSFaturaGonderimTipi();
            BuildMedulaIlacBakButonGoster();
        }

        private static void BuildGorevTipleri()
        {
            // The keys are contiguous from 0, so a stored task-type number from 0 to 2 always has
            // a label, and any other number has none.
            _GorevTipleri.Add(0, "Hatırlatma");
            _GorevTipleri.Add(1, "Eczane ile ilgili işler");
            _GorevTipleri.Add(2, "Müşteri ile ilgili işler");
        }

        private static void BuildKdvOrani()
        {
            // RegHelper.KibrisSurum is read once, while the table is being built. If the flag
            // changes after BuildData, this table keeps whichever rate set it was built with. Both
            // sets contain 0, 10 and 20.
            if (RegHelper.KibrisSurum)
            {
                _KDVOrani.Add(0, "0");
                _KDVOrani.Add(5, "5");
                _KDVOrani.Add(10, "10");
                _KDVOrani.Add(16, "16");
                _KDVOrani.Add(20, "20");
            }
            else
            {
                // Each key is the rate as an integer and each value is the same number as text.
                // For example, key 18 has the value "18", so a control can show the text and store
                // the key.
                _KDVOrani.Add(0, "0");
                _KDVOrani.Add(1, "1");
                _KDVOrani.Add(4, "4");
                _KDVOrani.Add(8, "8");
                _KDVOrani.Add(10, "10");
                _KDVOrani.Add(18, "18");
                _KDVOrani.Add(20, "20");
            }
        }

        /// <summary>
        /// Unlike KDVOrani, this reads RegHelper.KibrisSurum on every access instead of once at
        /// build time. The value it gives, 20, is a key in both rate sets, so looking it up in
        /// KDVOrani always finds an entry.
        /// </summary>
        public static int aktifKDVOrani
        {
            get
            {
                // Both branches return 20, so callers get 20 whatever the flag reports.
                if (RegHelper.KibrisSurum)
                    return 20;
                else
                    return 20; //2023 değişimden sonra
            }
        }

        /// <summary>
        /// Which rates this contains depends on the flag at build time: five entries when
        /// KibrisSurum was true, seven when it was false.
        /// </summary>
        public static Dictionary<int, string> KDVOrani
        {
            get
            {
                return _KDVOrani;
            }
        }

        private static void BuildSatisFiltreleme()
        {
            // The keys start at 1, with no "all" entry at 0, so code that passes 0 as a filter
            // will not find a label here.
            _SatisFiltreleme.Add(1, "Otomatik Filtreleme");
            _SatisFiltreleme.Add(2, "Satışta Göster");
            _SatisFiltreleme.Add(3, "Satışta Gösterme");
        }

        public static Dictionary<int, string> SatisFiltreleme
        {
            get
            {
                return _SatisFiltreleme;
            }
        }

        private static void BuildTakasTipleri()
        {
            // Only codes 1 and 2 exist. They are the same numbers that appear as "Takas Alınan"
            // and "Takas Verilen" in the stock ITS table.
            _TakasTipleri.Add(1, "ALINAN TAKAS");
            _TakasTipleri.Add(2, "VERİLEN TAKAS");
        }

        public static Dictionary<int, string> TakasTipleri
        {
            get
            {
                return _TakasTipleri;
            }
        }

        /// <summary>
        /// The builder adds through this property rather than through the field. The getter returns
        /// that same _Fatura instance, so it is the field that gets filled.
        /// </summary>
        public static Dictionary<int, string> Fatura { get { return _Fatura; } }

        private static void BuildFatura()
        {
            // Key 0 is the unfiltered choice, and 1 and 2 split records by whether they have an
            // invoice.
            Fatura.Add(0, "Tümü");
            Fatura.Add(1, "Faturalı Olanlar");
            Fatura.Add(2, "Faturalı Olmayanlar");
        }

        public static Dictionary<string, string> MedulaTur { get { return _MedulaTur; } }

        private static void BuildMedulaTur()
        {
            // Adds through the property, so the entries land in _MedulaTur. The first key is an
            // empty string, not null; an indexer or TryGetValue call with a null key throws
            // ArgumentNullException.
            MedulaTur.Add("", "Tümü");
            MedulaTur.Add("D", "Devam Reçeteleri");
            MedulaTur.Add("K", "Kağıt Reçeteler");
            MedulaTur.Add("E", "E-Reçeteler");
            MedulaTur.Add("I", "Elektronik İmzalı Reçeteler");
        }

        public static Dictionary<int, string> MedulaFaturaTurleri { get { return _MedulaFaturaTurleri; } }

        private static void BuildMedulaFaturaTurleri()
        {

            // There are 29 entries with contiguous keys from -1 to 27. Most groups run in threes
            // (base, content return, regulation return), for example 1, 2, 3 for group A, while
            // some groups have only one or two entries.
            _MedulaFaturaTurleri.Add(-1, "");
            _MedulaFaturaTurleri.Add(0, "Grupsuz");
            _MedulaFaturaTurleri.Add(1, "A Grubu");
            _MedulaFaturaTurleri.Add(2, "A Grubu İçerikten İade");
            _MedulaFaturaTurleri.Add(3, "A Grubu Mevzuattan İade");
            _MedulaFaturaTurleri.Add(4, "B Grubu");
            _MedulaFaturaTurleri.Add(5, "B Grubu İçerikten İade");
            _MedulaFaturaTurleri.Add(6, "B Grubu Mevzuattan İade");
            _MedulaFaturaTurleri.Add(7, "C Grubu Sıralı Dağıtım");
            _MedulaFaturaTurleri.Add(8, "C Grubu Sıralı Dağıtımİçerikten İade");
            _MedulaFaturaTurleri.Add(9, "C Grubu Sıralı DağıtımMevzuattan İade");
            _MedulaFaturaTurleri.Add(10, "C Grubu Kan Ürünü");
            _MedulaFaturaTurleri.Add(11, "C Grubu Kan Ürünü İçerikten İade");
            _MedulaFaturaTurleri.Add(12, "C Grubu Kan Ürünü Mevzuattan İade");
            _MedulaFaturaTurleri.Add(13, "G2D Grubu");
            _MedulaFaturaTurleri.Add(14, "G2D Grubu İçerikten İade");
            _MedulaFaturaTurleri.Add(15, "G2D Grubu Mevzuattan İade");
            _MedulaFaturaTurleri.Add(16, "Yeşil Kart Normal");
            _MedulaFaturaTurleri.Add(17, "Yeşil Kart Kan Ürünü");
            _MedulaFaturaTurleri.Add(18, "Yurtdışı İlaç Normal");
            _MedulaFaturaTurleri.Add(19, "Yurtdışı İlaç Normal İçerikten İade");
            _MedulaFaturaTurleri.Add(20, "Yurtdışı İlaç Normal Mevzuattan İade");
            _MedulaFaturaTurleri.Add(21, "Yurtdışı İlaç Kan Ürünü");
            _MedulaFaturaTurleri.Add(22, "Yurtdışı İlaç Kan Ürünü İçerikten İade");
            _MedulaFaturaTurleri.Add(23, "Yurtdışı İlaç Kan Ürünü Mevzuattan İade");
            _MedulaFaturaTurleri.Add(24, "Şahıs Ödemeleri Reçeteleri");
            _MedulaFaturaTurleri.Add(25, "Yurtdışı Sigortalı");
            _MedulaFaturaTurleri.Add(26, "Geçici Koruma Kanunu Kapsamında Olan Yabancılar");
            _MedulaFaturaTurleri.Add(27, "Geçici Koruma Kanunu Kapsamında Olan Yabancılar-ASHB");
        }


        public static Dictionary<int, string> ERecete { get { return _ERecete; } }

        private static void BuildErecete()
        {
            // These have the same 0/1/2 layout as Fatura: 0 for all, 1 for records that have the
            // attribute, 2 for those that do not.
            ERecete.Add(0, "Tümü");
            ERecete.Add(1, "E-Reçete Olanlar");
            ERecete.Add(2, "E-Reçete Olmayanlar");
        }

        public static Dictionary<string, string> DeaktivasyonTipleri
        {
            get { return _DeaktivasyonTipleri; }
        }

        private static void BuildDeaktivasyonTipleri()
        {
            // Both keys and values are strings, so a caller holding the code as an int must turn
            // it into text first. The integer 10 becomes "10" and finds the first entry.
            _DeaktivasyonTipleri.Add("10", "SİSTEMDEN ÇIKARMA");
            _DeaktivasyonTipleri.Add("20", "ÜRETİM FİRELERİ");
            _DeaktivasyonTipleri.Add("30", "GERİ ÇEKME SEBEBİYLE İMHA");
            _DeaktivasyonTipleri.Add("40", "MİAT SEBEBİYLE İMHA");
            _DeaktivasyonTipleri.Add("50", "KOZMETIK");
            _DeaktivasyonTipleri.Add("60", "SARF MALZEMESI");
            _DeaktivasyonTipleri.Add("70", "STOK AFFI");
            _DeaktivasyonTipleri.Add("75", "STOK EŞİTLEME (KOD 75)"); //YENİ 11.09.2023
        }

        public static Dictionary<int, string> LogoutIslemTipleri
        {
            get { return _LogoutIslemTipleri; }
        }

        private static void BuildLogOutIslemTipleri()
        {
            // Keys 0 to 3 with no gaps. Because 3 is the last one, any logout reason outside 0 to
            // 3 has no label.
            _LogoutIslemTipleri.Add(0, "Mesai Bitişi");
            _LogoutIslemTipleri.Add(1, "Yemek Molası");
            _LogoutIslemTipleri.Add(2, "Tatil");
            _LogoutIslemTipleri.Add(3, "Diğer");
        }

        public static Dictionary<int, string> ItsBildirimTipleri
        {
            get
            {
                return _ItsBildirimTipleri;
            }
        }

        private static void BuildItsBildirimTipleri()
        {
            // Key 0 is the unfiltered choice. Keys 1 to 8 each name one notification kind that
            // could not be sent.
            _ItsBildirimTipleri.Add(0, "Tümü");
            _ItsBildirimTipleri.Add(1, "Alım Bildirimi Yapılamayanlar");
            _ItsBildirimTipleri.Add(2, "Alım İade Bildirimi Yapılamayanlar");
            _ItsBildirimTipleri.Add(3, "Satış Bildirimi Yapılamayanlar");
            _ItsBildirimTipleri.Add(4, "Satış İade Bildirimi Yapılamayanlar");
            _ItsBildirimTipleri.Add(5, "Takas Devir Bildirimi Yapılamayanlar");
            _ItsBildirimTipleri.Add(6, "Takas Devir İptal Bildirimi Yapılamayanlar");
            _ItsBildirimTipleri.Add(7, "Doğrulama Bildirimi Yapılamayanlar");
            _ItsBildirimTipleri.Add(8, "Deaktivasyon Bildirimi Yapılamayanlar");


        }

        public static Dictionary<string, string> PerakendeUrunTipleri
        {
            get { return _PerakendeUrunTipleri; }
        }

        private static void BuildPerakendeUrunTipleri()
        {
            // Each key is a single capital letter. The letters are not in alphabetical order here,
            // and Dictionary promises no enumeration order, so a control that needs sorted items
            // has to sort them itself.
            _PerakendeUrunTipleri.Add("A", "ITRIYAT");
            _PerakendeUrunTipleri.Add("E", "MEDIKAL");
            _PerakendeUrunTipleri.Add("F", "BESIN TAKVIYESI");
            _PerakendeUrunTipleri.Add("G", "PROMOSYON");
            _PerakendeUrunTipleri.Add("K", "KOZMETIK");
            _PerakendeUrunTipleri.Add("S", "SARF MALZEMESI");
            _PerakendeUrunTipleri.Add("V", "VETERINER");
            _PerakendeUrunTipleri.Add("U", "GRUPSUZ");
        }

        private static void BuildKurumOdemeTipleri()
        {
            // Each item pairs a ReceteliSatisFiyatTipleri enum member with the label shown for it.
            // Reading KurumOdemeTipleri[0] gets the perakende price item, [1] the kamu price item
            // and [2] the kamu eşdeğer item, because a List keeps insertion order.
            _KurumOdemeTipleri.Add(new Objects.Commercial.Cards.KamuFiyatKarsilama
            {
                FiyatTipi = Constants.Enums.ProjectEnums.ReceteliSatisFiyatTipleri.PerakendeFiyat,
                GosterimAdi = "Perakende Satış Fiyatı"
            });
            _KurumOdemeTipleri.Add(new Objects.Commercial.Cards.KamuFiyatKarsilama
            {
                FiyatTipi = Constants.Enums.ProjectEnums.ReceteliSatisFiyatTipleri.KamuFiyati,
                GosterimAdi = "Kamu Fiyatı Kullan"
            });
            _KurumOdemeTipleri.Add(new Objects.Commercial.Cards.KamuFiyatKarsilama
            {
                FiyatTipi = Constants.Enums.ProjectEnums.ReceteliSatisFiyatTipleri.KamuEsdegeri,
                GosterimAdi = "Kamu Eşdeğer Kullan"
            });
        }

        /// <summary>
        /// Returns the live list. Inserting into it or removing from it shifts the index that every
        /// other reader relies on.
        /// </summary>
        public static List<Objects.Commercial.Cards.KamuFiyatKarsilama> KurumOdemeTipleri
        {
            get
            {
                return _KurumOdemeTipleri;
            }
        }

        private static void BuildAnaKurumlar()
        {
            // Key 0 means all institutions, and 1 to 3 pick one. A filter control can send 0 to
            // mean no institution filter.
            _AnaKurumlar.Add(0, "Tümü");
            _AnaKurumlar.Add(1, "GSS");
            _AnaKurumlar.Add(2, "CGM");
            _AnaKurumlar.Add(3, "Özel");
        }

        public static Dictionary<int, string> AnaKurumlar
        {
            get
            {
                return _AnaKurumlar;
            }
        }

        private static void BuildReceteAltTurleri()
        {
            // The keys run from 0 to 7 with no gaps, so any stored sub-type in that range resolves
            // to a label.
            _ReceteAltTurleri.Add(0, "Tümü");
            _ReceteAltTurleri.Add(1, "Ayaktan");
            _ReceteAltTurleri.Add(2, "Yatan");
            _ReceteAltTurleri.Add(3, "Taburcu");
            _ReceteAltTurleri.Add(4, "Acil");
            _ReceteAltTurleri.Add(5, "Yeşil Alan");
            _ReceteAltTurleri.Add(6, "Evde Bakım");
            _ReceteAltTurleri.Add(7, "Gezici Sağlık Hizmeti");
        }

        public static Dictionary<int, string> ReceteAltTurleri
        {
            get
            {
                return _ReceteAltTurleri;
            }
        }

        private static void BuildKapsamTipleri()
        {
            // Uses the same scheme, with 0 as the all-entries choice followed by 1 to 3.
            _KapsamTipleri.Add(0, "Tümü");
            _KapsamTipleri.Add(1, "Emekli");
            _KapsamTipleri.Add(2, "Çalışan");
            _KapsamTipleri.Add(3, "Diğer");
        }

        public static Dictionary<int, string> KapsamTipleri
        {
            get
            {
                return _KapsamTipleri;
            }
        }

        private static void BuildHastaTipleri()
        {
            // There is no key 0 and no "Tümü" entry, unlike most of the int-keyed tables. A stored
            // patient type of 0 has no label here.
            _HastaTipi.Add(1, "Normal");
            _HastaTipi.Add(2, "Raporlu");
        }

        public static Dictionary<int, string> HastaTipleri
        {
            get
            {
                return _HastaTipi;
            }
        }

        private static void BuildHareketler()
        {
            // The keys are not contiguous: 7 to 9 do not appear, and 10, -2 and -4 are used. The
            // order of addition is not numeric either. Callers should look codes up by key, not by
            // position.
            _CariHareketler.Add(0, "Tümü");
            _CariHareketler.Add(1, "Alış");
            _CariHareketler.Add(2, "Satış");
            _CariHareketler.Add(3, "Manuel Giriş");
            _CariHareketler.Add(4, "Takas");
            _CariHareketler.Add(5, "Silinen Satış");
            _CariHareketler.Add(10, "Excel Aktarımı");
            _CariHareketler.Add(-2, "Genel Gider");
            _CariHareketler.Add(-4, "Alım İade");
            _CariHareketler.Add(6, "Satış İade");
        }

        public static Dictionary<int, string> CariHareketler
        {
            get
            {
                return _CariHareketler;
            }
        }


        private static void BuildCariTipleri()
        {
            // Maps a label to its code from 1 to 8. Resolving a code back to its label means
            // searching the values, which works here because no two labels share a number.
            _CariTipleri.Add("Banka", 1);
            _CariTipleri.Add("Depo", 2);
            _CariTipleri.Add("Eczane", 3);
            _CariTipleri.Add("Sağlık Tesisi", 4);
            _CariTipleri.Add("Hasta", 5);
            _CariTipleri.Add("Kurum", 6);
            _CariTipleri.Add("Diğer", 7);
            _CariTipleri.Add("Doktor", 8);
        }

        public static Dictionary<string, int> CariTipleri
        {
            get
            {
                return _CariTipleri;
            }
        }

        private static void BuildKkiDurumlari()
        {
            // "Azalan" maps to 2 and "Artan" to 1, so the second entry added carries the larger
            // code. BuildFiyatDegisimDurumlari uses the same three pairs.
            _KkiDurumlari.Add("Tümü", 0);
            _KkiDurumlari.Add("Azalan", 2);
            _KkiDurumlari.Add("Artan", 1);
        }

        public static Dictionary<string, int> KkiDurumlari
        {
            get
            {
                return _KkiDurumlari;
            }
        }

        private static void BuildPeriyot()
        {
            // The codes rise with the period length, 1 for daily up to 4 for yearly. The key is
            // the label, so code that has only the number must search the values.
            _Periyot.Add("Günde", 1);
            _Periyot.Add("Haftada", 2);
            _Periyot.Add("Ayda", 3);
            _Periyot.Add("Yılda", 4);
        }

        public static Dictionary<string, int> Periyot
        {
            get
            {
                return _Periyot;
            }
        }

        private static void BuildFiyatDegisimDurumlari()
        {
            _FiyatDegisimDurumlari.Add("Tümü", 0);
            _FiyatDegisimDurumlari.Add("Azalan", 2);
            _FiyatDegisimDurumlari.Add("Artan", 1);
        }

        public static Dictionary<string, int> FiyatDegisimDurumlari
        {
            get
            {
                return _FiyatDegisimDurumlari;
            }
        }


        private static void BuildReceteTipleri()
        {
            // Nine entries. "0" is a text key, not the integer 0, so callers with a numeric value
            // have to convert it. Letters A, B, C, F and G are the five colour types that
            // ReceteliSatisReceteTipleri repeats with the same labels.
            _ReceteTipleri.Add("0", "Tümü");
            _ReceteTipleri.Add("A", "Beyaz Reçete");
            _ReceteTipleri.Add("B", "Kırmızı Reçete");
            _ReceteTipleri.Add("C", "Yeşil Reçete");
            _ReceteTipleri.Add("F", "Turuncu Reçete");
            _ReceteTipleri.Add("G", "Mor Reçete");
            _ReceteTipleri.Add("D", "Reçetesiz");
            _ReceteTipleri.Add("E", "Reçeteli/Reçetesiz");
            _ReceteTipleri.Add("N", "Normal");
        }

        public static Dictionary<string, string> ReceteTipleri
        {
            get
            {
                return _ReceteTipleri;
            }
        }

        private static void BuildUrunBirimleri()
        {
            // The keys are lower-case unit symbols, and the default comparer is case-sensitive, so
            // "KG" or "Adet" will not match.
            _UrunBirimleri.Add("kg", "Kilogram");
            _UrunBirimleri.Add("g", "Gram");
            _UrunBirimleri.Add("l", "Litre");
            _UrunBirimleri.Add("ml", "Mililitre");
            _UrunBirimleri.Add("adet", "Adet");
        }

        public static Dictionary<string, string> UrunBirimleri
        {
            get
            {
                return _UrunBirimleri;
            }
        }

        private static void BuildReceteliSatisReceteTipleri()
        {
            // This is the colour subset of ReceteTipleri, with the same letters and labels but
            // without the all, non-prescription and mixed entries. Changing a label here does not
            // change it in ReceteTipleri.
            _ReceteliSatisReceteTipleri.Add("A", "Beyaz Reçete");
            _ReceteliSatisReceteTipleri.Add("B", "Kırmızı Reçete");
            _ReceteliSatisReceteTipleri.Add("C", "Yeşil Reçete");
            _ReceteliSatisReceteTipleri.Add("F", "Turuncu Reçete");
            _ReceteliSatisReceteTipleri.Add("G", "Mor Reçete");
        }

        public static Dictionary<string, string> ReceteliSatisReceteTipleri
        {
            get
            {
                return _ReceteliSatisReceteTipleri;
            }
        }

        private static void BuildEFaturaTipleri()
        {
            // The codes are 0, 1, 2 and 4, with no 3. This is the same numbering IlacTipleri uses
            // for İlaç, Itriyat-like items and Kırtasiye, minus the entries this filter leaves
            // out.
            _EFaturaTipleri.Add("Tümü", 0);
            _EFaturaTipleri.Add("İlaç", 1);
            _EFaturaTipleri.Add("Itriyat", 2);
            _EFaturaTipleri.Add("Kırtasiye", 4);
        }

        public static Dictionary<string, int> EFaturaTipleri
        {
            get
            {
                return _EFaturaTipleri;
            }
        }

        private static void BuildEFaturaTipleriAlimIade()
        {
            // These labels are upper case. An exact-text lookup has to use "TÜMÜ" here and "Tümü"
            // in the other tables.
            _EFaturaTipleriAlimIade.Add("TÜMÜ", 0);
            _EFaturaTipleriAlimIade.Add("ALIM", 1);
            _EFaturaTipleriAlimIade.Add("ALIM İADE", 2);
        }

        public static Dictionary<string, int> EFaturaTipleriAlimIade
        {
            get
            {
                return _EFaturaTipleriAlimIade;
            }
        }

        private static void BuildFaturaTipleri()
        {
            // "Tümü" maps to 0. FaturaTipleriEkle holds the same 1 to 3 pairs without it, for
            // controls that must not offer the all choice.
            _FaturaTipleri.Add("Tümü", 0);
            _FaturaTipleri.Add("Fatura", 1);
            _FaturaTipleri.Add("İrsaliye", 2);
            _FaturaTipleri.Add("İrsaliyeli Fatura", 3);
        }

        public static Dictionary<string, int> FaturaTipleri
        {
            get
            {
                return _FaturaTipleri;
            }
        }

        private static void BuildFaturaTipleriEkle()
        {
            // Same label and code pairs as FaturaTipleri minus "Tümü". The two tables are built
            // separately, so a change to one label has to be made in both builders.
            _FaturaTipleriEkle.Add("Fatura", 1);
            _FaturaTipleriEkle.Add("İrsaliye", 2);
            _FaturaTipleriEkle.Add("İrsaliyeli Fatura", 3);
        }

        public static Dictionary<string, int> FaturaTipleriEkle
        {
            get
            {
                return _FaturaTipleriEkle;
            }
        }

        private static void BuildIlacTipleri()
        {
            // Codes 1 to 5 with no 0 entry. Kırtasiye is 4 both here and in EFaturaTipleri.
            _IlacTipleri.Add("İlaç", 1);
            _IlacTipleri.Add("İlaç Dışı", 2);
            _IlacTipleri.Add("İlaç Beraberi", 3);
            _IlacTipleri.Add("Kırtasiye", 4);
            _IlacTipleri.Add("Hizmet", 5);
        }

        public static Dictionary<string, int> IlacTipleri
        {
            get
            {
                return _IlacTipleri;
            }
        }

        private static void BuildHaftalar()
        {
            // Each label maps to a week number from 1 to 4. No fifth week is listed.
            _Haftalar.Add("1. Hafta", 1);
            _Haftalar.Add("2. Hafta", 2);
            _Haftalar.Add("3. Hafta", 3);
            _Haftalar.Add("4. Hafta", 4);
        }

        public static Dictionary<string, int> Haftalar
        {
            get
            {
                return _Haftalar;
            }
        }

        private static void BuildIslemTipleri()
        {
            // Contains codes 0, 1 and 4, with no 2 or 3. Because BuildData checks this table to
            // decide whether the set is already built, this builder must keep adding at least one
            // entry.
            _IslemTipleri.Add(0, "Tümü");
            _IslemTipleri.Add(1, "Alım");
            _IslemTipleri.Add(4, "Alım İade");

        }

        public static Dictionary<int, string> IslemTipleri
        {
            get
            {
                return _IslemTipleri;
            }
        }

        private static void BuildIslemTipleriEkle()
        {
            // The same 1 and 4 pairs as IslemTipleri without the 0 entry.
            _IslemTipleriEkle.Add(1, "Alım");
            _IslemTipleriEkle.Add(4, "Alım İade");
        }

        public static Dictionary<int, string> IslemTipleriEkle
        {
            get
            {
                return _IslemTipleriEkle;
            }
        }


        private static void BuildStokItsIslemTipleri()
        {
            // Keys 22 and 23 carry the same text, so searching the values for "Takas Mütabakat"
            // finds two codes. Codes from 101 to 108, plus 111, are ITS notification events,
            // separate from the stock movement codes 0 to 5 and the negative ones.
            _StokITSIslemTipleri.Add(0, "Alış İşlemi");
            _StokITSIslemTipleri.Add(1, "Satış İşlemi");
            _StokITSIslemTipleri.Add(2, "Takas Alınan");
            _StokITSIslemTipleri.Add(22, "Takas Mütabakat");
            _StokITSIslemTipleri.Add(23, "Takas Mütabakat");
            _StokITSIslemTipleri.Add(3, "Takas Verilen");
            _StokITSIslemTipleri.Add(4, "Alım İade İşlemi");
            _StokITSIslemTipleri.Add(5, "Satış İade İşlemi");
            _StokITSIslemTipleri.Add(-2, "Emanet Giriş");
            _StokITSIslemTipleri.Add(-3, "Emanet Silme");
            _StokITSIslemTipleri.Add(101, "İTS Satış Bildirimi");
            _StokITSIslemTipleri.Add(102, "İTS Satış İptal Bildirimi");
            _StokITSIslemTipleri.Add(103, "İTS Alım Bildirimi");
            _StokITSIslemTipleri.Add(104, "İTS Alım İade Bildirimi ");
            _StokITSIslemTipleri.Add(105, "İTS Verilen Takas Bildirimi");
            _StokITSIslemTipleri.Add(106, "İTS Takas İptal Bildirimi");
            _StokITSIslemTipleri.Add(107, "İTS Deaktivasyon Bildirimi");
            _StokITSIslemTipleri.Add(108, "İTS Doğrulama");
            _StokITSIslemTipleri.Add(111, "Sayım");

        }

        public static Dictionary<int, string> StokItsIslemTipleri
        {
            get
            {
                return _StokITSIslemTipleri;
            }
        }

        private static void BuildOdemeTipleri()
        {
            // Keys 0 to 5 with no gaps. Key 3 is the combined cash and card payment rather than a
            // separate method.
            _OdemeTipleri.Add(0, "Tümü");
            _OdemeTipleri.Add(1, "Nakit");
            _OdemeTipleri.Add(2, "Kredi Kartı");
            _OdemeTipleri.Add(3, "Nakit-Kredi Kartı");
            _OdemeTipleri.Add(4, "Veresiye");
            _OdemeTipleri.Add(5, "Tahsilatı Yapılmamış");
        }

        public static Dictionary<int, string> OdemeTipleri
        {
            get
            {
                return _OdemeTipleri;
            }
        }

        private static void BuildFiyatTipleri()
        {
            // Keys 1 to 6. TakasFiyatTipleri shares keys 1 to 4 with the same labels but uses 5
            // and 6 for different entries and moves Birim Maliyet to 7. A code picked in one table
            // must not be read through the other.
            _FiyatTipleri.Add(1, "Satış Fiyatı");
            _FiyatTipleri.Add(2, "Kullanıcı Fiyat 1");
            _FiyatTipleri.Add(3, "Kullanıcı Fiyat 2");
            _FiyatTipleri.Add(4, "Kamu Fiyatı");
            _FiyatTipleri.Add(5, "Özel Fiyat");
            _FiyatTipleri.Add(6, "Birim Maliyet");
        }

        public static Dictionary<int, string> FiyatTipleri
        {
            get
            {
                return _FiyatTipleri;
            }
        }

        private static void BuildTakasFiyatTipleri()
        {
            _TakasFiyatTipleri.Add(1, "Satış Fiyatı");
            _TakasFiyatTipleri.Add(2, "Kullanıcı Fiyat 1");
            _TakasFiyatTipleri.Add(3, "Kullanıcı Fiyat 2");
            _TakasFiyatTipleri.Add(4, "Kamu Fiyatı");
            _TakasFiyatTipleri.Add(5, "Takas Fiyatı");
            _TakasFiyatTipleri.Add(6, "Depocu Fiyatı");
            _TakasFiyatTipleri.Add(7, "Birim Maliyet");
        }

        public static Dictionary<int, string> TakasFiyatTipleri
        {
            get
            {
                return _TakasFiyatTipleri;
            }
        }

        private static void BuildSmsServisTipleri()
        {
            // The keys step by 10, from 10 to 80, and a stored service number resolves only if it
            // is one of those exact multiples.
            _SmsServisTipleri.Add(10, "Mobilpark Sms");
            _SmsServisTipleri.Add(20, "JetSms");
            _SmsServisTipleri.Add(30, "Mobildev Sms");
            _SmsServisTipleri.Add(40, "NetGsm");
            _SmsServisTipleri.Add(50, "Mobil Bilişim");
            _SmsServisTipleri.Add(60, "Eko Mesaj");
            _SmsServisTipleri.Add(70, "SMSVitrin");
            _SmsServisTipleri.Add(80, "TurkHost");
        }

        public static Dictionary<int, string> SmsServisTipleri
        {
            get
            {
                return _SmsServisTipleri;
            }
        }

        private static void BuildEbotServisNoktasi()
        {
            // Each value is just the key written as text, so a control shows "1" to "4" and
            // returns the chosen number as the key.
            _EbotServisNoktasiTipleri.Add(1, "1");
            _EbotServisNoktasiTipleri.Add(2, "2");
            _EbotServisNoktasiTipleri.Add(3, "3");
            _EbotServisNoktasiTipleri.Add(4, "4");
        }

        public static Dictionary<int, string> EBotServisNoktasi
        {
            get
            {
                return _EbotServisNoktasiTipleri;
            }
        }

        private static void BuildSatisTipleri()
        {
            // Keys 0, 1, 4 and 99. SatisKisaltmaTipleri has letters for 0, 1 and 4 but not for 99,
            // so abbreviating a sale of type 99 with the indexer throws KeyNotFoundException.
            _SatisTipleri.Add(0, "Tümü");
            _SatisTipleri.Add(1, "Perakende Satış");
            _SatisTipleri.Add(4, "Reçeteli Satış");
            _SatisTipleri.Add(99, "Elden Reçeteli Satış");
        }

        private static void BuildVeresiyeTipleri()
        {
            // Shares 0, 1 and 4 with SatisTipleri and adds 3 and 5. SatisKisaltmaTipleri has a
            // letter for 5 but not for 3.
            _VeresiyeTipleri.Add(0, "Tümü");
            _VeresiyeTipleri.Add(1, "Perakende Satış");
            _VeresiyeTipleri.Add(4, "Reçeteli Satış");
            _VeresiyeTipleri.Add(3, "Manuel Veresiye");
            _VeresiyeTipleri.Add(5, "Satış İptal");
        }

        public static Dictionary<int, string> SatisKisaltmaTipleri
        {
            get
            {
                return _SatisKisaltmaTipleri;
            }
        }

        private static void BuildSatisKisaltmaTipleri()
        {
            // Maps a sale type code to one letter. Key 5 matches the "Satış İptal" code of
            // VeresiyeTipleri.
            _SatisKisaltmaTipleri.Add(0, "T");
            _SatisKisaltmaTipleri.Add(1, "P");
            _SatisKisaltmaTipleri.Add(4, "R");
            _SatisKisaltmaTipleri.Add(5, "İ");
        }

        public static Dictionary<int, string> SatisTipleri
        {
            get
            {
                return _SatisTipleri;
            }
        }

        public static Dictionary<int, string> VeresiyeTipleri
        {
            get
            {
                return _VeresiyeTipleri;
            }
        }

        private static void BuildReceteliKarsilamaTipleri()
        {
            // The codes are 1, 2 and 4, one bit each, but nothing here combines them. A looked-up
            // value matches only a single code.
            _ReceteliKarsilamaTipleri.Add(1, "Bedelli");
            _ReceteliKarsilamaTipleri.Add(2, "Ödenir");
            _ReceteliKarsilamaTipleri.Add(4, "Raporlu");
        }

        public static Dictionary<int, string> ReceteliKarsilamaTipleri
        {
            get
            {
                return _ReceteliKarsilamaTipleri;
            }
        }

        private static void BuildItsIslemTipleri()
        {
            // Codes 1 to 8 with no gaps, one per ITS operation. ItsBildirimTipleri uses the same 1
            // to 8 order for its "could not be sent" entries.
            _ItsIslemTipleri.Add(1, "Satış");
            _ItsIslemTipleri.Add(2, "Satış İptal");
            _ItsIslemTipleri.Add(3, "Mal Alım");
            _ItsIslemTipleri.Add(4, "Mal Iade");
            _ItsIslemTipleri.Add(5, "Mal Devir");
            _ItsIslemTipleri.Add(6, "Mal Devir İptal");
            _ItsIslemTipleri.Add(7, "Deaktivasyon");
            _ItsIslemTipleri.Add(8, "Doğrulama");
        }

        public static Dictionary<int, string> ItsIslemTipleri
        {
            get
            {
                return _ItsIslemTipleri;
            }
        }

        private static void BuildItsHataTipleri()
        {
            // Only two error kinds exist, 1 and 2.
            _ItsHataTipleri.Add(1, "Sistem Hatası");
            _ItsHataTipleri.Add(2, "Log");
        }

        public static Dictionary<int, string> ItsHataTipleri
        {
            get
            {
                return _ItsHataTipleri;
            }
        }

        private static void BuildQrCodeDurumTipleri()
        {
            // The keys are sparse: -1, 1 to 6, 100, 102 to 106, 998, 999 and 9999, and 101 is not
            // among them. Call TryGetValue for a status that may be outside this set, because the
            // indexer throws on a missing key.
            _QrCodeDurumTipleri.Add(-1, "Tanımsız");
            _QrCodeDurumTipleri.Add(1, "Alım");
            _QrCodeDurumTipleri.Add(2, "Satış");
            _QrCodeDurumTipleri.Add(3, "Emanet");
            _QrCodeDurumTipleri.Add(4, "Takas");
            _QrCodeDurumTipleri.Add(5, "Alım İade Yapılmamış");
            _QrCodeDurumTipleri.Add(100, "Alıma Uygun");
            _QrCodeDurumTipleri.Add(6, "Takas Alınmış");
            _QrCodeDurumTipleri.Add(102, "Geri Çekilmiş");
            _QrCodeDurumTipleri.Add(103, "Miadi Geçmiş");
            _QrCodeDurumTipleri.Add(104, "Sarf Edilmiş");
            _QrCodeDurumTipleri.Add(105, "Başka Paydaş");
            _QrCodeDurumTipleri.Add(106, "Başka Eczane Tarafından Satılmış");
            _QrCodeDurumTipleri.Add(998, "Kayıtlı Değil");
            _QrCodeDurumTipleri.Add(999, "Hata");
            _QrCodeDurumTipleri.Add(9999, "ITS Kullanıcı Bilgisi Hatası");
        }

        public static Dictionary<int, string> QrCodeDurumTipleri
        {
            get
            {
                return _QrCodeDurumTipleri;
            }
        }

        private static void BuildLogIslemTipleri()
        {
            // Keys 0 to 56 with no entry for 48. A log record stored with 48 has no label. Some
            // labels end with a trailing space, so an exact-text match must include it.
            _LogIslemTipleri.Add(0, "Tümü");
            _LogIslemTipleri.Add(1, "Alış Ekleme");
            _LogIslemTipleri.Add(2, "Alış Düzenleme");
            _LogIslemTipleri.Add(3, "Alış Silme");
            _LogIslemTipleri.Add(4, "Alış İade Ekleme");
            _LogIslemTipleri.Add(5, "Alış İade Düzenleme");
            _LogIslemTipleri.Add(6, "Alış İade Silme");
            _LogIslemTipleri.Add(7, "Satış Ekleme");
            _LogIslemTipleri.Add(8, "Satış Düzenleme");
            _LogIslemTipleri.Add(9, "Satış Silme");
            _LogIslemTipleri.Add(10, "Satış İade");
            _LogIslemTipleri.Add(11, "Cari Hareket Ekleme");
            _LogIslemTipleri.Add(12, "Cari Hareket Duzenleme");
            _LogIslemTipleri.Add(13, "Cari Hareket Silme");
            _LogIslemTipleri.Add(14, "Emanet Ekleme");
            _LogIslemTipleri.Add(15, "Takas Ekleme");
            _LogIslemTipleri.Add(16, "Takas Silme");
            _LogIslemTipleri.Add(17, "Takas Mutabık Olma");
            _LogIslemTipleri.Add(18, "Ürün Ekleme");
            _LogIslemTipleri.Add(19, "Ürün Düzenleme");
            _LogIslemTipleri.Add(20, "Ayarlar Düzenleme");
            _LogIslemTipleri.Add(21, "Ürün Silme");
            _LogIslemTipleri.Add(22, "Emanet Silme");
            _LogIslemTipleri.Add(23, "Sepet Ekleme");
            _LogIslemTipleri.Add(24, "Cari Birleştirme");
            _LogIslemTipleri.Add(25, "Kampanya Ekleme");
            _LogIslemTipleri.Add(26, "Kampanya Düzenleme");
            _LogIslemTipleri.Add(27, "Kampanya Silme");
            _LogIslemTipleri.Add(28, "Kofre Ekleme");
            _LogIslemTipleri.Add(29, "Kofre Düzenleme");
            _LogIslemTipleri.Add(30, "Kofre Silme");
            _LogIslemTipleri.Add(31, "Hasta Ekleme");
            _LogIslemTipleri.Add(32, "Hasta Düzenleme");
            _LogIslemTipleri.Add(33, "Stok İşleme");//Sayım Ekran (Başıyor - Bitiyor vs)
            _LogIslemTipleri.Add(34, "Takas Mütabakat İptal");
            _LogIslemTipleri.Add(35, "Kullanıcı Girişi");
            _LogIslemTipleri.Add(36, "Kullanıcı Çıkışı");
            _LogIslemTipleri.Add(37, "Takas Güncelleme");
            _LogIslemTipleri.Add(38, "Kullanıcı Değişimi");
            _LogIslemTipleri.Add(39, "Ürün Birleştirme");
            _LogIslemTipleri.Add(40, "Manuel Ödeme");
            _LogIslemTipleri.Add(41, "Manuel Tahsilat");
            _LogIslemTipleri.Add(42, "Kullanici Guncelleme");
            _LogIslemTipleri.Add(43, "Kullanici Silme");
            _LogIslemTipleri.Add(44, "Yetki Degistirme");
            _LogIslemTipleri.Add(45, "Kullanici Ekleme");
            _LogIslemTipleri.Add(46, "Kasa Tahsilat");
            _LogIslemTipleri.Add(47, "E-Fatura/E-Arşiv İşlemleri");
            _LogIslemTipleri.Add(49, "Satış İade Silme");
            _LogIslemTipleri.Add(50, "Manuel Tahsilat Silme");
            _LogIslemTipleri.Add(51, "Medula Rapor Notu");
            _LogIslemTipleri.Add(52, "Medula KVKK Onayi");
            _LogIslemTipleri.Add(53, "Medikal KVKK Onayi");
            _LogIslemTipleri.Add(54, "ITS Deaktivasyon");
            _LogIslemTipleri.Add(55, "ITS Deaktivasyon Iptal ");
            _LogIslemTipleri.Add(56, "Ürün Çıkarma");
        }

        public static Dictionary<int, string> LogIslemTipleri
        {
            get
            {
                return _LogIslemTipleri;
            }
        }

        static void BuildKareKodAktarimTipleri()
        {
            // Keys 1 to 6, with no all entry at 0. The builder has no access modifier, so it is
            // private like the others.
            _KareKodAktarimTipleri.Add(1, "Alım");
            _KareKodAktarimTipleri.Add(2, "Alım İade");
            _KareKodAktarimTipleri.Add(3, "Reçeteli Satış");
            _KareKodAktarimTipleri.Add(4, "Perakende Satış");
            _KareKodAktarimTipleri.Add(5, "Takas");
            _KareKodAktarimTipleri.Add(6, "İTS Sorgulama");

        }

        public static Dictionary<string, int> MustahzarToklukDurumTipleri
        {
            get
            {
                return _MustahzarToklukDurum;
            }
        }

        private static void BuildMustahzarToklukDurumTipleri()
        {
            // The first key is an empty string that maps to 0, followed by the five meal-timing
            // labels mapped to 1 to 5.
            _MustahzarToklukDurum.Add("", 0);
            _MustahzarToklukDurum.Add("AÇ KARNINA", 1);
            _MustahzarToklukDurum.Add("TOK KARNINA", 2);
            _MustahzarToklukDurum.Add("YEMEK ARASINDA", 3);
            _MustahzarToklukDurum.Add("YEMEKTEN ÖNCE", 4);
            _MustahzarToklukDurum.Add("AÇ YA DA TOK KARNINA", 5);
        }

        public static Dictionary<int, string> MedulaOtomatikHareketTipleri
        {
            get
            {
                return _MedulaOtomatikHareketTipleri;
            }
        }

        private static void BuildMedulaOtomatikHareketTipleri()
        {
            // Key 0 means no automatic movement is created, and 1 and 2 name the payment kind used
            // when one is.
            _MedulaOtomatikHareketTipleri.Add(0, "Hareket Yok");
            _MedulaOtomatikHareketTipleri.Add(1, "Nakit");
            _MedulaOtomatikHareketTipleri.Add(2, "Veresiye");
        }

        public static Dictionary<string, string> YetkilendirmeSayfaTipleri
        {
            get { return _YetkilendirmeSayfaTipleri; }
        }

        private static void BuildYetkilendirmeSayfaTipleri()
        {
            // Each key is a lower-case snake_case page identifier and each value its display name.
            // Authorization checks must pass exactly these identifiers, because with the default
            // comparer a key differing only in case or spelling is a different key.
            _YetkilendirmeSayfaTipleri.Add("satis", "Satış İşlemi");
            _YetkilendirmeSayfaTipleri.Add("alis", "Alış İşlemi");
            _YetkilendirmeSayfaTipleri.Add("medula_toplu_aktarim", "Medula Toplu Aktarımı");
            _YetkilendirmeSayfaTipleri.Add("takas", "Takas İşlemi");
            _YetkilendirmeSayfaTipleri.Add("takas_mutabakat", "Takas Mütabakat");
            _YetkilendirmeSayfaTipleri.Add("hasta_karti", "Hasta Kartı");
            _YetkilendirmeSayfaTipleri.Add("urun_karti", "Ürün Kartı");
            _YetkilendirmeSayfaTipleri.Add("genel_gider_fatura", "Genel Gider Fatura");
            _YetkilendirmeSayfaTipleri.Add("sayim_urun_girisi", "Sayım Urun Girişi");
            _YetkilendirmeSayfaTipleri.Add("stok_sayim_kapatma", "Sayım Kapatma İşlemi");
            _YetkilendirmeSayfaTipleri.Add("sms", "SMS");
            _YetkilendirmeSayfaTipleri.Add("borc_alacak", "Borç Alacak");
            _YetkilendirmeSayfaTipleri.Add("urun_gruplari", "Ürün Grupları");
            _YetkilendirmeSayfaTipleri.Add("musteri_gruplari", "Müşteri Grupları");
            _YetkilendirmeSayfaTipleri.Add("kampanya", "Kampanya");
            _YetkilendirmeSayfaTipleri.Add("kofre", "Kofre");
            _YetkilendirmeSayfaTipleri.Add("ana_sayim", "Ana Sayım");
            _YetkilendirmeSayfaTipleri.Add("yazici_dokuman_tasarimi", "Yazıcı Döküman Tasarımı");
            _YetkilendirmeSayfaTipleri.Add("yazilim_ayarlari", "Ayarlar");
            _YetkilendirmeSayfaTipleri.Add("yetkilendirme", "Yetkilendirme");
            _YetkilendirmeSayfaTipleri.Add("veritabani", "Veritabanı");
            _YetkilendirmeSayfaTipleri.Add("emanet", "Emanet");
            _YetkilendirmeSayfaTipleri.Add("kasa", "Kasa Satış");
            _YetkilendirmeSayfaTipleri.Add("sepetim", "Sepetim");
            _YetkilendirmeSayfaTipleri.Add("cari_hareketler", "Cari Hareketler");
            _YetkilendirmeSayfaTipleri.Add("ozel_menu", "Özel Menu");
            _YetkilendirmeSayfaTipleri.Add("stok_duzenleme", "Stok Düzenleme");
            _YetkilendirmeSayfaTipleri.Add("kasa_karlilik", "Karlılık");
            _YetkilendirmeSayfaTipleri.Add("medula_recete", "Medula Reçete");
            _YetkilendirmeSayfaTipleri.Add("satis_iade", "Satış İade");
            _YetkilendirmeSayfaTipleri.Add("kasa_raporu", "Kasa Raporu");
            _YetkilendirmeSayfaTipleri.Add("provizyonlar", "Provizyonlar");
            _YetkilendirmeSayfaTipleri.Add("personel_yonetimi", "Personel Yönetimi");
            _YetkilendirmeSayfaTipleri.Add("cari_kartlar", "Cari Kartlar");
            _YetkilendirmeSayfaTipleri.Add("satis_listesi", "Satış Listesi");
            _YetkilendirmeSayfaTipleri.Add("gecmis_tarihli_satis_islemi", "Geçmiş Tarihli Satış İşlemi");
            _YetkilendirmeSayfaTipleri.Add("raporlar", "Raporlar");
            _YetkilendirmeSayfaTipleri.Add("veresiye", "Veresiye");
            _YetkilendirmeSayfaTipleri.Add("satis_iskonto", "Satış İskonto");
            _YetkilendirmeSayfaTipleri.Add("efatura_earsiv_islemleri", "E-Fatura/E-Arşiv İşlemleri");
            _YetkilendirmeSayfaTipleri.Add("kullanici_hareketleri", "Kullanıcı Hareketleri");
            _YetkilendirmeSayfaTipleri.Add("birim_maliyet", "Birim Maliyet");
            _YetkilendirmeSayfaTipleri.Add("genel_eczane_raporu", "Genel Eczane Raporu");
            _YetkilendirmeSayfaTipleri.Add("recete_listesi", "Reçete Listesi");
            _YetkilendirmeSayfaTipleri.Add("hasta_karti_disari_aktar", "Hasta Kartı Dışarı Aktar");
            _YetkilendirmeSayfaTipleri.Add("hasta_veresiye_ve_emanet_secenekleri", "Hasta Veresiye ve Emanet Seçenekleri");
            _YetkilendirmeSayfaTipleri.Add("geri_al", "Geri Al");
            _YetkilendirmeSayfaTipleri.Add("banka_kartlari", "Banka Kartları");
            _YetkilendirmeSayfaTipleri.Add("its_manuel_islemler", "ITS Manuel İslemler");
            _YetkilendirmeSayfaTipleri.Add("medula_recete_liste_filtre", "Medula Reçete Listesi - Özel Filtre İşlemleri");
            _YetkilendirmeSayfaTipleri.Add("eczacipos_islemleri", "EczacıPOS İşlemleri");
        }

        public static Dictionary<string, string> SigortaKurumTipleri
        {
            get { return _SigortaKurumTipleri; }
        }

        private static void BuildSigortaKurumTipleri()
        {
            // The keys are upper-case codes and the values are display names. Most of these codes
            // also appear in KurumEsleme, and that is where to look up their numbers.
            _SigortaKurumTipleri.Add("ANADOLUSANDIK", "Anadolu Sandık");
            _SigortaKurumTipleri.Add("PAMUKBANK", "Halkbank");
            _SigortaKurumTipleri.Add("GARANTISANDIK", "Garanti Sandık");
            _SigortaKurumTipleri.Add("TOBB", "TOBB");
            _SigortaKurumTipleri.Add("ZIRAAT", "Ziraat Bankası");
            _SigortaKurumTipleri.Add("MILLIRE", "Milli Reassürans");
            _SigortaKurumTipleri.Add("GROUPAMASIGORTA", "Groupama Başak Sigorta");
            _SigortaKurumTipleri.Add("ERGOSIGORTA", "Ergo Sigorta");
            _SigortaKurumTipleri.Add("YAPIKREDI", "Yapı Kredi Emekli Sandığı");
        }

        public static Dictionary<string, string> MediclaimKurumTipleri
        {
            get { return _MediclaimKurumTipleri; }
        }

        private static void BuildMediclaimKurumTipleri()
        {
            // Same code-to-name layout as SigortaKurumTipleri. The two tables are built
            // separately, so ZIRAAT and ZIRAATSIGORTA can appear as different keys with different
            // names.
            _MediclaimKurumTipleri.Add("MAPFRESIGORTA", "Mapfre Sigorta");
            _MediclaimKurumTipleri.Add("DEMIRHAYATSIGORTA", "Demir Hayat Sigorta");
            _MediclaimKurumTipleri.Add("SEKERSANDIK", "Şeker Sandık");
            _MediclaimKurumTipleri.Add("AXASIGORTA", "Axa Sigorta");
            _MediclaimKurumTipleri.Add("FORTISSANDIK", "Fortis Sandık");
            _MediclaimKurumTipleri.Add("ZIRAATSIGORTA", "Ziraat Sigorta");
            _MediclaimKurumTipleri.Add("SOMPOSIGORTA", "Sompo Sigorta");
            _MediclaimKurumTipleri.Add("ANKARASIGORTA", "Ankara Sigorta");
            _MediclaimKurumTipleri.Add("AKSANDIK", "AKSandık Sigorta");
        }

        public static Dictionary<string, int> KurumEsleme
        {
            get { return _KurumEsleme; }
        }

        /// <summary>
        /// Codes are matched exactly, so "FORTISSANDIK" and "FORTIS" are two keys. Both map to
        /// 3843, which means several codes can share one number and the mapping cannot be inverted
        /// by searching the values.
        /// </summary>
        private static void BuildKurumEsleme()
        {
            _KurumEsleme.Add("", 0); //TIBBİ_SARF
            _KurumEsleme.Add("AKSIGORTA", 3795);
            _KurumEsleme.Add("ANADOLUSANDIK", 3796);
            _KurumEsleme.Add("ANADOLUSIGORTA", 3797);
            _KurumEsleme.Add("AXASIGORTA", 3798);
            _KurumEsleme.Add("GARANTISANDIK", 3799);
            _KurumEsleme.Add("GENELYASAM", 3800);
            _KurumEsleme.Add("HUYDISBANK", 3801);
            _KurumEsleme.Add("ISBANK", 3836);
            _KurumEsleme.Add("PAMUKBANK", 3837);
            _KurumEsleme.Add("TOBB", 3804);
            _KurumEsleme.Add("MILLIRE", 3808);
            _KurumEsleme.Add("ZIRAATSIGORTA", 3810);
            _KurumEsleme.Add("ERGOSIGORTA", 3809);
            _KurumEsleme.Add("GROUPAMASIGORTA", 3806);
            _KurumEsleme.Add("YAPIKREDI", 3831);
            _KurumEsleme.Add("ZIRAAT", 3805);
            _KurumEsleme.Add("MAPFRESIGORTA", 3800);
            _KurumEsleme.Add("DEMIRHAYATSIGORTA", 3838);
            _KurumEsleme.Add("SEKERSANDIK", 3842);
            _KurumEsleme.Add("FORTISSANDIK", 3843);
            _KurumEsleme.Add("FORTIS", 3843);
            _KurumEsleme.Add("SOMPO JAPAN SİGORTA", 3844);
            _KurumEsleme.Add("ANKARASIGORTA", 3845);
            _KurumEsleme.Add("AKSANDIK", 3851);
        }

        public static Dictionary<string, int> CekSenetTahsilatTipleri
        {
            get
            {
                return _CekSenetTahsilatTipleri;
            }
        }

        private static void BuildCekSenetTahsilatTipleri()
        {
            // Adds through the property into _CekSenetTahsilatTipleri. "Tümü" is -1 here rather
            // than 0, because 0 is already taken by the "Durum Yok" status.
            CekSenetTahsilatTipleri.Add("Tümü", -1);

            CekSenetTahsilatTipleri.Add("Durum Yok", 0);
            CekSenetTahsilatTipleri.Add("Ödendi", 1);

            CekSenetTahsilatTipleri.Add("Ödenecek", 2);
            CekSenetTahsilatTipleri.Add("Tahsil Edildi", 3);
            CekSenetTahsilatTipleri.Add("Ciro Edildi", 4);
        }


        public static Dictionary<int, string> DovizTipleri
        {
            get { return _DovizTipleri; }
        }

        private static void BuildDovizTipleri()
        {
            // Key 0 maps to an empty string, so showing the value for the default currency code
            // shows nothing. Keys 1 and 2 carry the three-letter currency codes.
            DovizTipleri.Add(0, "");
            DovizTipleri.Add(1, "EUR");
            DovizTipleri.Add(2, "USD");
        }

        public static Dictionary<string, int> EnvanterIslemTipleri
        {
            get { return _EnvanterIslemTipleri; }
        }

        private static void BuildEnvanterIslemTipi()
        {
            // The codes are not added in numeric order and include the negatives -1 to -4 for
            // grouped or special views. 22 and 23 are the agreed-swap codes that
            // StokItsIslemTipleri also uses.
            EnvanterIslemTipleri.Add("ALIŞ", 0);
            EnvanterIslemTipleri.Add("SATIŞ", 1);
            EnvanterIslemTipleri.Add("SATIŞ-PERAKENDE", 6);
            EnvanterIslemTipleri.Add("SATIŞ-REÇETELİ", 7);
            EnvanterIslemTipleri.Add("ALIŞ-TAKAS", 2);
            EnvanterIslemTipleri.Add("SATIŞ-TAKAS", 3);
            EnvanterIslemTipleri.Add("ALIM İADE", 4);
            EnvanterIslemTipleri.Add("SATIŞ İADE", 5);
            EnvanterIslemTipleri.Add("MUTABAKATSIZ TAKAS", -1);
            EnvanterIslemTipleri.Add("EMANET", -2);
            EnvanterIslemTipleri.Add("ENVANTER STOK DÜŞME", 10); // sayilan adet ( alım yada satış )
            EnvanterIslemTipleri.Add("ENVANTER STOK ARTIŞ", 11); //sayilan adet ( alım yada satış )
            EnvanterIslemTipleri.Add("ENVANTER STOK GİRİŞİ", 12);
            EnvanterIslemTipleri.Add("ALIŞ MUTABIK TAKAS", 22);
            EnvanterIslemTipleri.Add("SATIŞ MUTABIK TAKAS", 23);
            EnvanterIslemTipleri.Add("TÜM TAKASLAR", -3);
            EnvanterIslemTipleri.Add("(E) SİSTEMDEN ÇIKARMA", -4);
        }

        public static Dictionary<string, int> SatisFiyatBelirlemeTipleri
        {
            get
            {
                return _SatisFiyatBelirlemeTipleri;
            }
        }

        private static void BuildSatisFiyatBelirlemeTipleri()
        {
            // Codes 0 to 4 choose how a new sale price is applied to every row at once, from
            // manual entry to keeping only increases or decreases.
            SatisFiyatBelirlemeTipleri.Add("Tümüne Manuel Fiyat", 0);
            SatisFiyatBelirlemeTipleri.Add("Tümüne Mevcut Fiyat", 1);
            SatisFiyatBelirlemeTipleri.Add("Tümüne Yeni Fiyat", 2);
            SatisFiyatBelirlemeTipleri.Add("Tümüne Artan Fiyat", 3);
            SatisFiyatBelirlemeTipleri.Add("Tümüne Azalan Fiyat", 4);
        }

        public static Dictionary<string, int> GunSonuRaporOperationTypes
        {
            get { return _GunSonuRaporOperationTypes; }
        }

        private static void BuildGunSonuRaporOperationTypes()
        {
            // "Tümü" is -1, because 0 already belongs to "Satış". A filter that sends 0 gets only
            // sales, not everything.
            _GunSonuRaporOperationTypes.Add("Tümü", -1);
            _GunSonuRaporOperationTypes.Add("Satış", 0);
            _GunSonuRaporOperationTypes.Add("Emanet", 1);
            _GunSonuRaporOperationTypes.Add("Alınan Takas", 2);
            _GunSonuRaporOperationTypes.Add("Verilen Takas", 3);
            _GunSonuRaporOperationTypes.Add("Veresiye", 4);
        }

        private static void BuildFiyatSecimiTipleri()
        {
            // The field this fills is declared further down. Static field initializers finish
            // before any static method can run, so the dictionary exists by the time BuildData
            // reaches this builder.
            _FiyatSecimiTipleri.Add(0, "Rx Tanımlı");
            _FiyatSecimiTipleri.Add(1, "Kullanıcı Tanımlı");
        }

        public static Dictionary<int, string> FiyatSecimiTipleri { get { return _FiyatSecimiTipleri; } }

        /// <summary>
        /// Keys 0 and 1 only. The builder above adds both when BuildData runs.
        /// </summary>
        private static readonly Dictionary<int, string> _FiyatSecimiTipleri = new Dictionary<int, string>();


        /// <summary>
        /// The Prim tables come in pairs: _PrimHedefTipleri with _PrimHedefTipleriValue,
        /// _PrimHedefZamanTipleri with _PrimHedefZamanTipleriValue and _PrimHedefTuruTipleri with
        /// _PrimHedefTuruTipleriValue. One maps text to code, the other code to text, so each
        /// direction is a direct key lookup.
        /// </summary>
        private static readonly Dictionary<string, int> _PrimHedefTipleri = new Dictionary<string, int>();


        private static readonly Dictionary<string, int> _PrimHedefZamanTipleri = new Dictionary<string, int>();


        private static readonly Dictionary<string, int> _PrimHedefTuruTipleri = new Dictionary<string, int>();


        private static readonly Dictionary<int, string> _PrimHedefTipleriValue = new Dictionary<int, string>();


        private static readonly Dictionary<int, string> _PrimHedefZamanTipleriValue = new Dictionary<int, string>();


        private static readonly Dictionary<int, string> _PrimHedefTuruTipleriValue = new Dictionary<int, string>();

        /// <summary>
        /// Months use 1 to 12 and quarters use 101 to 104, so the two ranges cannot collide. For
        /// example, "Mart" gives 3 and "2. Çeyrek" gives 102, and the matching Value table turns
        /// 102 back into "2. Çeyrek".
        /// </summary>
        private static void BuildPrimHedefZamanTipleri()
        {
            _PrimHedefZamanTipleri.Add("Seçiniz", 0);
            _PrimHedefZamanTipleri.Add("Ocak", 1);
            _PrimHedefZamanTipleri.Add("Şubat", 2);
            _PrimHedefZamanTipleri.Add("Mart", 3);
            _PrimHedefZamanTipleri.Add("Nisan", 4);
            _PrimHedefZamanTipleri.Add("Mayıs", 5);
            _PrimHedefZamanTipleri.Add("Haziran", 6);
            _PrimHedefZamanTipleri.Add("Temmuz", 7);
            _PrimHedefZamanTipleri.Add("Ağustos", 8);
            _PrimHedefZamanTipleri.Add("Eylül", 9);
            _PrimHedefZamanTipleri.Add("Ekim", 10);
            _PrimHedefZamanTipleri.Add("Kasım", 11);
            _PrimHedefZamanTipleri.Add("Aralık", 12);
            _PrimHedefZamanTipleri.Add("1. Çeyrek", 101);
            _PrimHedefZamanTipleri.Add("2. Çeyrek", 102);
            _PrimHedefZamanTipleri.Add("3. Çeyrek", 103);
            _PrimHedefZamanTipleri.Add("4. Çeyrek", 104);
        }

        private static void BuildPrimHedefTipleri()
        {
            // Codes 0 to 11 with no gaps, and 0 paired with "Seçiniz". _PrimHedefTipleriValue must
            // list the same twelve pairs in reverse.
            _PrimHedefTipleri.Add("Seçiniz", 0);
            _PrimHedefTipleri.Add("Ciro", 1);
            _PrimHedefTipleri.Add("Perakende", 2);
            _PrimHedefTipleri.Add("Reçeteli", 3);
            _PrimHedefTipleri.Add("Kullanıcı Grubu", 4);
            _PrimHedefTipleri.Add("Anahtar Kelime", 5);
            _PrimHedefTipleri.Add("Firma/Marka", 6);
            _PrimHedefTipleri.Add("Ürün", 7);
            _PrimHedefTipleri.Add("Hareketsiz/S. Fazlası", 8);
            _PrimHedefTipleri.Add("Seçili Ürün Listesi", 9);
            _PrimHedefTipleri.Add("Veresiye Tahsilat", 10);
            _PrimHedefTipleri.Add("Düşük İskontolu Satış", 11);
        }
        private static void BuildPrimHedefTuruTipleri()
        {
            // Codes 0 to 4. The reverse table built by BuildPrimHedefTuruTipleriValue has to
            // contain the same five pairs.
            _PrimHedefTuruTipleri.Add("Seçiniz", 0);
            _PrimHedefTuruTipleri.Add("Bireysel", 1);
            _PrimHedefTuruTipleri.Add("Takım", 2);
            _PrimHedefTuruTipleri.Add("Nöbet", 3);
            _PrimHedefTuruTipleri.Add("Anlık", 4);
        }

        /// <summary>
        /// Mirrors BuildPrimHedefZamanTipleri pair for pair, including the 101 to 104 quarter
        /// codes. A code added there without a line here cannot be shown as text.
        /// </summary>
        private static void BuildPrimHedefZamanTipleriValue()
        {
            _PrimHedefZamanTipleriValue.Add(0, "Seçiniz");
            _PrimHedefZamanTipleriValue.Add(1, "Ocak");
            _PrimHedefZamanTipleriValue.Add(2, "Şubat");
            _PrimHedefZamanTipleriValue.Add(3, "Mart");
            _PrimHedefZamanTipleriValue.Add(4, "Nisan");
            _PrimHedefZamanTipleriValue.Add(5, "Mayıs");
            _PrimHedefZamanTipleriValue.Add(6, "Haziran");
            _PrimHedefZamanTipleriValue.Add(7, "Temmuz");
            _PrimHedefZamanTipleriValue.Add(8, "Ağustos");
            _PrimHedefZamanTipleriValue.Add(9, "Eylül");
            _PrimHedefZamanTipleriValue.Add(10, "Ekim");
            _PrimHedefZamanTipleriValue.Add(11, "Kasım");
            _PrimHedefZamanTipleriValue.Add(12, "Aralık");
            _PrimHedefZamanTipleriValue.Add(101, "1. Çeyrek");
            _PrimHedefZamanTipleriValue.Add(102, "2. Çeyrek");
            _PrimHedefZamanTipleriValue.Add(103, "3. Çeyrek");
            _PrimHedefZamanTipleriValue.Add(104, "4. Çeyrek");
        }


        /// <summary>
        /// Mirrors BuildPrimHedefTipleri. Looking up 7 returns "Ürün", the label that maps to 7 in
        /// the forward table.
        /// </summary>
        private static void BuildPrimHedefTipleriValue()
        {
            _PrimHedefTipleriValue.Add(0, "Seçiniz");
            _PrimHedefTipleriValue.Add(1, "Ciro");
            _PrimHedefTipleriValue.Add(2, "Perakende");
            _PrimHedefTipleriValue.Add(3, "Reçeteli");
            _PrimHedefTipleriValue.Add(4, "Kullanıcı Grubu");
            _PrimHedefTipleriValue.Add(5, "Anahtar Kelime");
            _PrimHedefTipleriValue.Add(6, "Firma/Marka");
            _PrimHedefTipleriValue.Add(7, "Ürün");
            _PrimHedefTipleriValue.Add(8, "Hareketsiz/S. Fazlası");
            _PrimHedefTipleriValue.Add(9, "Seçili Ürün Listesi");
            _PrimHedefTipleriValue.Add(10, "Veresiye Tahsilat");
            _PrimHedefTipleriValue.Add(11, "Düşük İskontolu Satış");
        }

        /// <summary>
        /// Mirrors BuildPrimHedefTuruTipleri for codes 0 to 4.
        /// </summary>
        private static void BuildPrimHedefTuruTipleriValue()
        {
            _PrimHedefTuruTipleriValue.Add(0, "Seçiniz");
            _PrimHedefTuruTipleriValue.Add(1, "Bireysel");
            _PrimHedefTuruTipleriValue.Add(2, "Takım");
            _PrimHedefTuruTipleriValue.Add(3, "Nöbet");
            _PrimHedefTuruTipleriValue.Add(4, "Anlık");
        }

        /// <summary>
        /// Returns the text-to-code half of the target-type pair. PrimHedefTipleriValue gives the
        /// reverse direction.
        /// </summary>
        public static Dictionary<string, int> PrimHedefTipleri
        {
            get
            {
                return _PrimHedefTipleri;
            }
        }

        public static Dictionary<string, int> PrimHedefTuruTipleri
        {
            get
            {
                return _PrimHedefTuruTipleri;
            }
        }

        public static Dictionary<string, int> PrimHedefZamanTipleri
        {
            get
            {
                return _PrimHedefZamanTipleri;
            }
        }


        public static Dictionary<int, string> PrimHedefTipleriValue
        {
            get
            {
                return _PrimHedefTipleriValue;
            }
        }

        public static Dictionary<int, string> PrimHedefTuruTipleriValue
        {
            get
            {
                return _PrimHedefTuruTipleriValue;
            }
        }

        public static Dictionary<int, string> PrimHedefZamanTipleriValue
        {
            get
            {
                return _PrimHedefZamanTipleriValue;
            }
        }


        private static readonly Dictionary<int, string> _EfaturaFirmaTipleriValue = new Dictionary<int, string>();
        /// <summary>
        /// Keys 0 to 2 match the EFatura constants below, and GetEFaturaEntegrator reads this same
        /// field.
        /// </summary>
        public static Dictionary<int, string> EfaturaFirma { get { return _EfaturaFirmaTipleriValue; } }

        private static void BuildEfaturaFirmaTipleriValue()
        {
            // A key added here without a matching constant can still be looked up through
            // GetEFaturaEntegrator, but callers then have to use the bare number.
            _EfaturaFirmaTipleriValue.Add(0, "Kolaysoft");
            _EfaturaFirmaTipleriValue.Add(1, "EDM");
            _EfaturaFirmaTipleriValue.Add(2, "Turkcell");
        }

        /// <summary>
        /// These constants must equal the keys used in BuildEfaturaFirmaTipleriValue. Changing one
        /// without the other makes GetEFaturaEntegrator return the wrong text, or "" if the key is
        /// gone.
        /// </summary>
        public const int EFaturaKolaysoft = 0;
        public const int EFaturaEdm = 1;
        public const int EFaturaTurkcell = 2;
        private static readonly Dictionary<string, string> _EfaturaFaturaTuruTipleri = new Dictionary<string, string>();
        public static Dictionary<string, string> EfaturaFaturaTuru { get { return _EfaturaFaturaTuruTipleri; } }

        private static void BuildEfaturaFaturaTuruTipleriValue()
        {
            // The keys are upper-case codes without spaces, and the values are the spaced labels
            // shown for them.
            _EfaturaFaturaTuruTipleri.Add("EFATURA", "E Fatura");
            _EfaturaFaturaTuruTipleri.Add("EARSIV", "E Arşiv");
        }

        /// <summary>
        /// Looks the integrator code up in _EfaturaFirmaTipleriValue. TryGetValue leaves value null
        /// when the key is missing, and the ?? turns that into an empty string, so the method never
        /// returns null. For example, passing EFaturaEdm (1) returns the text stored under key 1,
        /// while passing 7, or any code before BuildData has run, returns "".
        /// </summary>
        public static string GetEFaturaEntegrator(int tip)
        {
            string value;
            // The bool result is not checked. A miss is told apart from a hit only by value
            // staying null.
            _EfaturaFirmaTipleriValue.TryGetValue(tip, out value);
            return value ?? "";
        }

        private static readonly Dictionary<string, string> _EfaturaFaturaYonuTipleri = new Dictionary<string, string>();
        public static Dictionary<string, string> EfaturaFaturaYonu { get { return _EfaturaFaturaYonuTipleri; } }

        private static void BuildEfaturaFaturaYonuTipleriValue()
        {
            // Two direction codes, incoming and outgoing, each mapped to its capitalised label.
            _EfaturaFaturaYonuTipleri.Add("GELEN", "Gelen");
            _EfaturaFaturaYonuTipleri.Add("GIDEN", "Giden");
        }

        private static readonly Dictionary<string, string> _EfaturaFaturaTarihTipleri = new Dictionary<string, string>();
        public static Dictionary<string, string> EfaturaTarihTuru { get { return _EfaturaFaturaTarihTipleri; } }

        private static void BuildEfaturaFaturaTarihTipleriValue()
        {
            // The keys are PascalCase identifiers rather than labels. The second key,
            // AlinmaTarihi, is shown as "Oluşturma Tarihi".
            _EfaturaFaturaTarihTipleri.Add("FaturaTarihi", "Fatura Tarihi");
            _EfaturaFaturaTarihTipleri.Add("AlinmaTarihi", "Oluşturma Tarihi");
        }

        private static readonly Dictionary<string, string> _MedulaReceteTipleri = new Dictionary<string, string>();

        public static Dictionary<string, string> MedulaReceteTipleri
        {
            get
            {
                return _MedulaReceteTipleri;
            }
        }

        private static void BuildMedulaReceteTipleri()
        {
            // Uses the same five letters as ReceteliSatisReceteTipleri but with shorter labels.
            // For example, "B" gives "Kırmızı" here and "Kırmızı Reçete" there.
            _MedulaReceteTipleri.Add("A", "Normal");
            _MedulaReceteTipleri.Add("B", "Kırmızı");
            _MedulaReceteTipleri.Add("C", "Yeşil");
            _MedulaReceteTipleri.Add("F", "Turuncu");
            _MedulaReceteTipleri.Add("G", "Mor");
        }


        private static readonly Dictionary<int, string> _EczaciPOSFaturaGonderimTipi = new Dictionary<int, string>();

        public static Dictionary<int, string> EczaciPOSFaturaGonderimTipi
        {
            get
            {
                return _EczaciPOSFaturaGonderimTipi;
            }
        }

        private static void BuildEczaciPOSFaturaGonderimTipi()
        {
            // Key 0 is the unfiltered choice, and 1 and 2 split invoices into two complementary
            // groups.
            _EczaciPOSFaturaGonderimTipi.Add(0, "Tümü");
            _EczaciPOSFaturaGonderimTipi.Add(1, "RxRalsarel");
            _EczaciPOSFaturaGonderimTipi.Add(2, "RxRalsarel Harici");
        }


        private static void BuildMedulaIlacBakButonGoster()
        {
            // Key 0 gets ButonuGosterme and key 1 gets ButonuGoster, so a stored 0 or 1 flag reads
            // as the hide or show text. Callers can compare the result with the constants instead
            // of the literals.
            _GosterimDurumuTipleri.Add(0, ButonuGosterme);
            _GosterimDurumuTipleri.Add(1, ButonuGoster);
        }
    }
}
