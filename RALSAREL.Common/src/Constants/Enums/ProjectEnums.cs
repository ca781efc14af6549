/*
 * Groups the application's integer-backed enumerations as nested types of one static class, so
 * callers write ProjectEnums.Name.Member. Every value is a fixed integer, so renumbering a member
 * changes the meaning of any number already held in that type. Several enums add alias members
 * that reuse another member's value. Some mix negative, zero and positive values or leave gaps.
 * Related enums often give the same name different numbers, so a value cannot be cast from one
 * type to another on the strength of a shared name. BillCategoriesEnum takes its first four
 * numbers by casting EFaturaTipleri.
 */
namespace RALSAREL.Common.Constants.Enums
{
    /// <summary>
    /// Being static, it cannot be instantiated and only scopes the nested enums.
    /// </summary>
    public static class ProjectEnums
    {
        /// <summary>
        /// Values skip 2 and 3, so casting those integers gives an unnamed value rather than an
        /// error. AlimIade is 4 here and in EnvanterIslemTipleri, but -4 in CariHareketTipleri.
        /// </summary>
        public enum AlisFaturaTipleri
        {
            Alim = 1,
            AlimIade = 4,
            EDepoAlis = 5,
            AllianceAlis = 6,
        }
        /// <summary>
        /// Members 1 to 8 and FaturaCari = -1 match CariViewTipleri in name and value. Firma = 9
        /// and the negatives -2 to -7 exist only here. NaN = 0 is what an unassigned field of this
        /// type holds.
        /// </summary>
        public enum AutoComplateCariTipleri
        {
            NaN = 0,
            Banka = 1,
            Depo = 2,
            Eczane = 3,
            SaglikTesisi = 4,
            Hasta = 5,
            Kurum = 6,
            Diger = 7,
            Doktor = 8,
            Firma = 9,
            FaturaCari = -1,
            Kullanici = -2,
            BankaKrediKarti = -3,
            BankaPosCihazi = -4,
            AlimFaturaCari = -5,
            UTS = -6,
            EArsivFaturaCari = -7,
        }
        public enum AutoCompleteFilteringTypes
        {
            Other = 0,
            Cari = 1,
        }
        /// <summary>
        /// No member is 0, so a default-initialised field holds an unnamed value. Values 6 to 8 are
        /// also unused.
        /// </summary>
        public enum BayiTipleri
        {
            Mellanor = 1,
            Ena = 2,
            Qualanor = 3,
            Site = 4,
            Fentetro = 5,
            Brimetra = 9,
            Teldenix = 10,
        }
        /// <summary>
        /// Its only member is 0, which is also the type's default value.
        /// </summary>
        public enum BekoIslemTurleri
        {
            Satis = 0,
        }
        public enum BelgeTipi
        {
            EFATURAEARSIV = 0,
            FIS = 1,
            ECZACIPOS = 2,
        }
        public enum CariBankaHareketGosterimTipi
        {
            Tumu = 0,
            Tahsilatlar = 1,
            Odemeler = 2,
        }
        public enum CariHareketOdemeTipi
        {
            NotSet = 0,
            Nakit = 1,
            KrediKarti = 2,
            Cek = 3,
            Senet = 4,
            Iskonto = 5,
            Puan = 6,
            Devir = 7,
        }
        /// <summary>
        /// Declaration order does not set the values: AlimIade = -4 comes last, and 7 to 9 are
        /// unused. Tumu = 0 is the default.
        /// </summary>
        public enum CariHareketTipleri
        {
            GenelGider = -2,
            Takas = -1,
            Tumu = 0,
            Alis = 1,
            Satis = 2,
            ManuelGiris = 3,
            TakasMutabakat = 4,
            SatisIptal = 5,
            SatisIade = 6,
            ExcelAktarimi = 10,
            EmanetTahsilat = 11,
            AlimIade = -4,
        }
        /// <summary>
        /// A subset of AutoComplateCariTipleri with the same numbers. It has no zero member, so
        /// default(CariViewTipleri) is unnamed.
        /// </summary>
        public enum CariViewTipleri
        {
            Banka = 1,
            Depo = 2,
            Eczane = 3,
            SaglikTesisi = 4,
            Hasta = 5,
            Kurum = 6,
            Diger = 7,
            Doktor = 8,
            FaturaCari = -1,
        }
        public enum CekSenetTahsilatDurum
        {
            DurumYok = 0,
            Odendi = 1,
            Odenecek = 2,
            TahsilEdildi = 3,
            CiroEdi = 4,
        }
        /// <summary>
        /// Shares 0 to 2 with the Cinsiyet enum in BusinessMessages.Current, but Diger = 3 has no
        /// counterpart there.
        /// </summary>
        public enum Cinsiyet
        {
            Belirtilmemis = 0,
            Kadin = 1,
            Erkek = 2,
            Diger = 3,
        }
        /// <summary>
        /// There is no Flags attribute and the values are not distinct bits, so combining members
        /// yields numbers with no name. For example, fiyat | karekod is 1 | 8 = 9, which ToString
        /// prints as "9".
        /// </summary>
        public enum ContextCallType
        {
            detay = 0,
            fiyat = 1,
            stok = 3,
            hareket = 4,
            karekod = 8,
        }
        public enum DosyaTipleri
        {
            SayimDosyaOkuma = 1,
            SayimSonucDosyasiStok = 2,
            SayimSonucDosyasiIts = 3,
            SayimOncesiDosyasi = 4,
        }

        /// <summary>
        /// BillCategoriesEnum casts each of these four members to get its own numbers, so
        /// renumbering here renumbers that type as well.
        /// </summary>
        public enum EFaturaTipleri
        {
            Ilac = 1,
            Itriyat = 2,
            GenelKalem = 3,
            Kirtasiye = 4
        }
        public enum EReportFontSize
        {
            Normal = 1,
            Medium = 2,
            Bold = 3,
        }
        /// <summary>
        /// Every member below 22 reappears with the same name and value in
        /// ItsSistemHareketIslemTipleri, so a cast between the two keeps its meaning only for those
        /// values. AlisMutabikTakas and SatisMutabikTakas are AlisTakas and SatisTakas plus 20.
        /// </summary>
        public enum EnvanterIslemTipleri
        {
            MutabakatsizTakas = -1,
            Emanet = -2,
            Alis = 0,
            Satis = 1,
            AlisTakas = 2,
            SatisTakas = 3,
            AlimIade = 4,
            SatisIade = 5,
            EnvanterStokDusme = 10,
            EnvanterStokArtis = 11,
            EnvanterStokGirisi = 12,
            AlisMutabikTakas = 22,
            SatisMutabikTakas = 23,
        }
        public enum EventTipleri
        {
            UrunEkleme = 1,
            UrunListeleme = 2,
            SatisListeleme = 3,
            UrunSiparisEkleme = 4,
            RALSARELAyarDuzenleme = 5,
            UrunGuncelleme = 6,
            UrunFiyatGuncelleme = 7,
            KasaMenuGuncelleme = 8,
            AlisListeleme = 9,
            FirmaEkleme = 10,
            YazarKasaFisBasildi = 11
        }
        public enum FiyatBelirlemeTipi
        {
            ManuelFiyat = 0,
            MevcutFiyat = 1,
            YeniFiyat = 2,
        }
        public enum FiyatFarki
        {
            Artis = 1,
            Dusus = 2,
        }
        /// <summary>
        /// The last three members are aliases of the first three, so Sabit == Degismez.
        /// Enum.GetNames lists six names for three values, and ToString may return either name of a
        /// pair.
        /// </summary>
        public enum GelecekFiyatDegisimDurumu
        {
            Degismez = 0,
            Artar = 1,
            Azalır = 2,
            Sabit = Degismez,
            Yukseliyor = Artar,
            Dusuyor = Azalır,
        }
        public enum GunSonuRaporOperationTypes
        {
            Satis = 0,
            Emanet = 1,
            AlınanTakas = 2,
            VerilenTakas = 3,
            Veresiye = 4,

        }
        /// <summary>
        /// Six members numbered 0 to 5. Any integer outside that range, such as 6, casts to an
        /// unnamed value.
        /// </summary>
        public enum Gunler
        {
            Pazartesi = 0,
            Sali = 1,
            Carsamba = 2,
            Persembe = 3,
            Cuma = 4,
            Cumartesi = 5,
        }
        /// <summary>
        /// Only 1 is named, so a field left at its default of 0 never equals SMSEmailIzinVerildi.
        /// </summary>
        public enum HastaSMSOnay
        {

            SMSEmailIzinVerildi = 1
        }
        public enum ITSSorgulamaSayfaAcilis
        {
            Alis = 0,
            MedulaReceteKayit = 1,
            Medula = 2,
            MiadiDolanUrunler = 3,
            Satis = 4,
            Takas = 5,
        }
        public enum IskontoTipi
        {
            PerakendeSatisIskonto = 0,
            ReceteliSatisIskonto = 1
        }
        public enum ItsHataTipleri
        {
            SistemHatasi = 1,
            Log = 2
        }

        /// <summary>
        /// Values 1 to 8 reappear in ItsSistemHareketIslemTipleri at 101 to 108, so MalIade 4
        /// becomes 104. DeaktivasyonIptal (9) and MalAlimAlimIade (10) have no counterpart there.
        /// </summary>
        public enum ItsIslemTipleri
        {
            Satis = 1,
            SatisIptal = 2,
            MalAlim = 3,
            MalIade = 4,
            MalDevir = 5,
            MalDevirIptal = 6,
            Deaktivasyon = 7,
            Dogrulama = 8,
            DeaktivasyonIptal = 9,
            MalAlimAlimIade = 10,
        }

        /// <summary>
        /// Holds two bands in one type. Members up to 12 copy EnvanterIslemTipleri, and 101 to 108
        /// are ItsIslemTipleri values offset by 100. Without the offset, ItsIslemTipleri.Satis = 1
        /// would collide with Satis = 1 here.
        /// </summary>
        public enum ItsSistemHareketIslemTipleri
        {
            MutabakatsizTakas = -1,
            Emanet = -2,
            Alis = 0,
            Satis = 1,
            AlisTakas = 2,
            SatisTakas = 3,
            AlimIade = 4,
            SatisIade = 5,
            EnvanterStokDusme = 10,
            EnvanterStokArtis = 11,
            EnvanterStokGirisi = 12,
            SatisBildirim = 101,
            SatisIptal = 102,
            MalAlim = 103,
            MalIade = 104,
            MalDevir = 105,
            MalDevirIptal = 106,
            Deaktivasyon = 107,
            Dogrulama = 108,
        }
        public enum KampanyaOzetBilgiTipleri
        {
            Haftalik = 0,
            Aylik = 1,
        }
        /// <summary>
        /// Tanimlanmamis is 2, not 0, so an unassigned field reads as KamuKurumuDegil.
        /// </summary>
        public enum KamuKurumuDurum
        {
            KamuKurumuDegil = 0,
            KamuKurumu = 1,
            Tanimlanmamis = 2,
        }
        /// <summary>
        /// Values 1, 2 and 4 are distinct bits, but without a Flags attribute a combination such as
        /// 3 prints as the number 3 rather than as joined names.
        /// </summary>
        public enum KarsilamaTipleri
        {
            Bedelli = 1,
            Odenir = 2,
            Raporlu = 4,
        }
        /// <summary>
        /// Same names and values as FiyatFarki, but a separate type, so moving a value between the
        /// two needs an explicit cast.
        /// </summary>
        public enum Kki_farki
        {
            Artis = 1,
            Dusus = 2,
        }
        public enum KullaniciAyarlariMenuIndex
        {
            Genel = 1,
            OzelSigorta = 2,
            Mediclaim = 3,
            Cezaevi = 4,
            EFatura = 5,
            Gib = 6,
            Sms = 7,

        }
        /// <summary>
        /// Values are not in numeric order and none is 0, so a default field holds an unnamed
        /// value. The constant 3853 in MedulaKurumBilgisiConstansts is not a member here.
        /// </summary>
        public enum Kurumlar
        {
            YabanciUlkeVatandaslari = 3819,
            AcibademSigorta = 3834,
            YabanciUlkeVatandaslariAlmanyaDisi = 3841,
            AllianzSigorta = 3840,
            IsBankasi = 3836,
            VakifBank = 3848,
            AnadoluSigorta = 3797,
            AnadoluAnonimSigorta = 3796,
            Eureko = 3849
        }
        /// <summary>
        /// Both values are negative, so they never overlap the positive numbers of Kurumlar when
        /// either is held as a plain integer.
        /// </summary>
        public enum KurumsuzReceteFiyatTipleri
        {
            KamuFiyat = -1,
            PSFFiyat = -2
        }
        /// <summary>
        /// Values run from 0 to 56 without gaps, so the next free value is 57. Tümü and
        /// HastaBilgiDüzenleme contain non-ASCII letters, which C# accepts in identifiers.
        /// </summary>
        public enum LogIslemTipleri
        {
            Tümü = 0,
            AlisEkleme = 1,
            AlisDuzenleme = 2,
            AlisSilme = 3,
            AlisIadeEkleme = 4,
            AlisIadeDuzenleme = 5,
            AlisIadeSilme = 6,
            SatisEkleme = 7,
            SatisDuzenleme = 8,
            SatisSilme = 9,
            SatisIade = 10,
            CariHareketEkleme = 11,
            CariHareketDuzenleme = 12,
            CariHareketSilme = 13,
            EmanetEkleme = 14,
            TakasEkleme = 15,
            TakasSilme = 16,
            TakasMutabikOlma = 17,
            UrunEkleme = 18,
            UrunDuzenleme = 19,
            AyarlarDuzenleme = 20,
            UrunSilme = 21,
            EmanetSilme = 22,
            SepetEkleme = 23,
            CariBirlestirme = 24,
            KampanyaEkleme = 25,
            KampanyaDuzenleme = 26,
            KampanyaSilme = 27,
            KofreEkleme = 28,
            KofreDuzenleme = 29,
            KofreSilme = 30,
            YeniHastaEkleme = 31,
            HastaBilgiDüzenleme = 32,
            StokIsleme = 33,
            TakasMutabakatIptal = 34,
            Login = 35,
            Logout = 36,
            TakasDuzenleme = 37,
            KullaniciDegisim = 38,
            UrunBirlestirme = 39,
            ManuelOdeme = 40,
            ManuelTahsilat = 41,
            KullaniciGuncelleme = 42,
            KullaniciSilme = 43,
            YetkiDegistirme = 44,
            KullaniciEkleme = 45,
            KasaTahsilat = 46,
            EFaturaEArsiv = 47,
            UTSBildirimEkle = 48,
            SatisIadeSilme = 49,
            ManuelTahsilatSilme = 50,
            MedulaRaporNotu = 51,
            MedulaKVKKOnayi = 52,
            MedikalKVKKOnayi = 53,
            ITSDeaktivasyon = 54,
            ITSDeaktivasyonIptal = 55,
            UrunCikarma = 56,
        }
        /// <summary>
        /// Only -1 and 1 are named, so the default 0 matches neither member.
        /// </summary>
        public enum ManuelOdemeEkranTipi
        {
            Odeme = -1,
            Tahsilat = 1,
        }

        public enum ManuelSatisKalemID
        {
            StokdanSatisaManuelAktarım = -99, // Manul satışdan Satışa Aktarılarken Aktarılan satış tipinin Kalemd'i set edilirken ozel olarak kullanılan deger
        }

        public enum MedulaOtomatikHareketOlusturmaTipi
        {
            HareketYok = 0,
            Nakit = 1,
            Veresiye = 2
        }
        /// <summary>
        /// Members have no explicit values, so they are 0, 1 and 2 in declaration order, and
        /// reordering them renumbers them. Each member carries a Name attribute holding a string.
        /// </summary>
        public enum MedulaRaporNotuTipleri
        {
            [Objects.Attributes.Name("Hatalı")]
            HataliRapor,

            [Objects.Attributes.Name("Uygun")]
            UygunRapor,

            [Objects.Attributes.Name("Uyarı içeren")]
            UyariIcerenRapor
        }
        public enum PageCustomId
        {
            KasaTakip = 1
        }
        public enum PeriyotTip
        {
            Gunde = 1,
            Haftada = 2,
            Ayda = 3,
            Yilda = 4,
        }
        public enum PersonelCariHareketTipi
        {
            OncekiDonemBakiye = -1,
            MaasHakedisi = 1,
            MaasOdemesi = 2,
            AvansAlinan = 3,
            AvansIade = 4,
            PrimHakedisi = 5,
        }
        public enum PrintDialogInputType
        {
            SinglelineBarcode = 0,
            SinglelineQR = 1,
            QRObject = 2,
            ManualQR = 3
        }
        public enum PrintDialogOutputType
        {
            EAN13 = 0,
            DATAMATRIX = 1
        }
        public enum ProductAutoCompleteType
        {
            NA = 0,
            Satis = 1,
            Alis = 2,
            Takas = 3,
        }
        /// <summary>
        /// Declaration order is not numeric: TakasAlinmis = 6 follows 100, and the 12 to 15 band
        /// follows 9999. The values used are -1, 1 to 6, 10 to 15, 100, 102 to 120, 998, 999 and
        /// 9999, so 101 and 7 to 9 are free.
        /// </summary>
        public enum QRKodBulunduguYer
        {
            Tanimsiz = -1,
            Alim = 1,
            Satis = 2,
            Emanet = 3,
            Takas = 4,
            AlimIadeYapilmis = 5,
            SayimdaCikisYapilmis = 10,
            SayimdaGirisYapilmis = 11,
            AlimaUygun = 100, // KARE KOD TUKETİMİNDEN ÖNCEKİ DURUMU
            TakasAlinmis = 6, // ÇIKTI
            GeriCekilmis = 102, // ÇIKTI
            MiadiGecmis = 103, // ÇIKTI
            SarfEdilmis = 104, // ÇIKTI
            BaskaPaydas = 105, // Başka eczaneden alınanlar
            BaskaEczaneTarafindanSatilmis = 106, // Başka eczaneden alınıp başka eczane tarafından satılmış
            SistemdenCikarilmis = 107, // EczaneBarkodTakip ProjesindenSistemdenCikarilan
            KayitliDegil = 998,
            Hata = 999,
            ITSKullaniciBilgiHatasiHata = 9999,
            // Inside this pharmacy (lower band).
            Envanterde = 12,
            SevkEdildi = 13,
            SelfCheckoutSatilanlar = 14,
            ImhaEdildi = 15,
            // States the tracking service reports (upper band).
            Bilinmiyor = 108,
            Stokta = 109,
            EczaneStoku = 110,
            BaskaPaydasta = 111,
            BaskaEczStk = 112,
            Satildi = 113,
            SatilmisEcz = 114,
            SatlBaskaEcz = 115,
            MalAlimi = 116,
            MalDevriCikis = 117,
            SKTGecmis = 118,
            Deaktif = 119,
            DeaktifeSarf = 120,
        }

        public enum QrKodTakasTipi
        {
            VerilenTakas = 0,
            AlinanTakas = 1
        }
        /// <summary>
        /// Numbers differ from QRKodBulunduguYer even where names are similar, for example Emanet
        /// is 5 here and 3 there, so values cannot be cast between the two types.
        /// </summary>
        public enum QrKodTransactionBulunduguYer
        {
            Tumu = 0,
            Stokta = 1,
            Satilmis = 2,
            TakasAlinan = 3,
            TakasVerilen = 4,
            Emanet = 5,
            OTOMASYON = 6,
        }

        public enum ReceteTipleri
        {
            Beyaz = 0,
            Kirmizi = 1,
            Yesil = 2
        }
        /// <summary>
        /// PerakendeFiyat and KamuEsdegeri are aliases of 1 and 3. KamuFiyati is 2 here but 4 in
        /// SatisFiyatTipleri and TakasFiyatTipleri.
        /// </summary>
        public enum ReceteliSatisFiyatTipleri
        {
            Belirlenmemis = 0,
            PerakendeSatisFiyati = 1,
            KamuFiyati = 2,
            KamuEsdegerKullan = 3,
            PerakendeFiyat = PerakendeSatisFiyati,
            KamuEsdegeri = KamuEsdegerKullan
        }
        public enum RxCagriTipleri
        {
            UrunBilgi = 1,
            Prospektus = 2,
            KisaUrunBilgisi = 3,
            Sut = 4,
            EtkinMaddeler = 5,
            Icerik = 6,
            EsdegerMustahzar = 7,
            EsdegerGrup = 8,
            KullanmaTalimati = 9,
            Uyarilar = 10,
            Gruplar = 11,
            KullanimBilgileri = 12,
            Icd = 13,
            Etkilesmeler = 14,
        }
        public enum RxEmCagriTipleri
        {
            Grup = 1,
            Tanim = 2,
            Yapisi = 3,
            EsAnlam = 4,
            Endi = 5,
            KontrEndi = 6,
            YanEtki = 7,
            Uyarilar = 8,
            MaxTibbi = 9,
            Etkilesmeleri = 10,
            Referans = 11,
            Doping = 12,
            KulMustahzar = 13,
        }
        public enum SMSAramaTur
        {
            SMS = 0,
            Arama = 1,
        }
        public enum SMSTur
        {
            ManuelSMS = 1,
            RaporuBitenHasta = 2,
            IlaciBitenHasta = 3,
            DozajTakip = 4,
            TopluSMS = 5,
            GelecekFiyatEmanet=6,
            İlacRaporTeshisBilgilendirme=7
        }
        /// <summary>
        /// Values 1 to 6 are all used, and 5 is declared before 4. TakasFiyatTipleri matches 1 to 5
        /// but inserts DepocuFiyat at 6, so BirimMaliyet is 6 here and 7 there.
        /// </summary>
        public enum SatisFiyatTipleri
        {
            SatisFiyati = 1,
            KullaniciFiyat1 = 2,
            KullaniciFiyat2 = 3,
            OzelFiyat = 5,
            KamuFiyati = 4,
            BirimMaliyet = 6,
        }
        public enum SatisGuncellemeKarekodBilgiTipi
        {
            SatisBildirimi = 0,
            SatisIptalBildirimi = 1,
        }
        public enum SatisIadeFiyatTipi
        {
            GecerliMaliyet = 0,
            GecerliPsf = 1,
        }
        /// <summary>
        /// Only 1, 4 and 5 are named, so the default 0 and the values 2 and 3 have no member.
        /// </summary>
        public enum SatisIslemTipi
        {
            ReceteliSatis = 4,
            PerakendeSatis = 1,
            SatisIade = 5,
        }
        public enum SatisKarekodKontrolTipi
        {
            KarekodEksikligindeUyar = 0,
            KarekodEksikligindeSatisaIzinVerme = 1,
        }
        /// <summary>
        /// KapatilmisSayim is 0, so an unassigned field reads as a closed count rather than
        /// AcikSayim.
        /// </summary>
        public enum SayimDurumTipi
        {
            AcikSayim = 1,
            KapatilmisSayim = 0,
        }
        /// <summary>
        /// Five names cover three values, so Enum.GetNames returns more entries than there are
        /// distinct values.
        /// </summary>
        public enum SayimTipi
        {
            KismiUrunSayim = 0,
            RafSayim = 1,
            TamSayim = 2,
            // A shelf count and a full (pharmacy fullness) count under the names the closing uses.
            MustahzarRaf = RafSayim,
            EczaneDoluluk = TamSayim,
        }
        public enum SilinenEmanetTipleri
        {
            Silindi = 1,
            PerakendeAktarim = 2,
            ReceteliAktarim = 3,
        }
        public enum SiparisTipleri
        {
            Tumu = 0,
            Okunanlar = 2,
            SipariseUygunlar = 1,
            YokaDusenler = 3,
        }
        /// <summary>
        /// Members are declared alphabetically, not by value. Values 0 to 12 are all used, so the
        /// next free value is 13.
        /// </summary>
        public enum SmsTipleri
        {
            Diger = 10,
            DozajTakipTaslagi = 9,
            EmanetGelecekFiyatlarMesajTaslagi = 8,
            EmanetHatirlatmaMesajTaslagi = 6,
            EmanetMiadMesajTaslagi = 7,
            GenelMesajTaslagi = 1,
            IlacMesajTaslagi = 4,
            ManuelTekilSms = 12,
            ManuelTopluSms = 11,
            RaporMesajTaslagi = 3,
            SatisMesajTaslagi = 2,
            Tumu = 0,
            VeresiyeHatirlatmaMesajTaslagi = 5,
        }
        public enum TahsilatIslemTipleri
        {
            EmanetCari = 0,
            SatisCari = 1,
            TakasCari = 2,
            ManuelTahsilatCari = 3,
            HastaListesiCari = 4,
        }
        public enum TakasFiyatTipleri
        {
            Psf = 1,
            KullaniciFiyat1 = 2,
            KullaniciFiyat2 = 3,
            KamuFiyati = 4,
            OzelFiyat = 5,
            DepocuFiyat = 6,
            BirimMaliyet = 7,
        }

        /// <summary>
        /// AlinanTakas is 1 here and in QrKodTakasTipi, but VerilenTakas is 2 here and 0 there, and
        /// GunSonuRaporOperationTypes uses 2 and 3. A cast is right only for AlinanTakas between
        /// the first two types.
        /// </summary>
        public enum TakasTipleri
        {
            AlinanTakas = 1,
            VerilenTakas = 2,
        }
        /// <summary>
        /// GenelGider = -2 matches CariHareketTipleri.GenelGider, so the two share that number.
        /// </summary>
        public enum TakvimIslemTipleri
        {
            GenelGider = -2,
        }
        public enum TekilSayfaTipleri
        {
            TeldenixSettings = 1,
            DbOptions = 2,
            RxMediaSettings = 3,
            MedulaSettings = 4,
            ItsSettings = 5,
            EczaciKar = 6,
            SmsSend = 7,
            SmsSettings = 8,
            RalsarelSettings = 9,
            SmsExpression = 10,
            TopluSms = 11,
            SmsOperations = 12,
            SmsIlacRaporBilgi = 13
        }
        /// <summary>
        /// Values are implicit, running 0 to 9 in declaration order, so inserting a member shifts
        /// every member after it.
        /// </summary>
        public enum TemaTipleri
        {
            Default,
            Office_Black,
            Office_Blue,
            Office_Silver,
            Expression_Dark,
            Summer,
            Vista,
            Windows7,
            Transparent,
            Windows8
        }

        /// <summary>
        /// Numbers differ from CariHareketOdemeTipi: Nakit is 0 here and 1 there, and KrediKarti is
        /// 1 here and 2 there.
        /// </summary>
        public enum TopluHareketAyarlamaOdemeTipi
        {
            Nakit = 0,
            KrediKarti = 1,
            Veresiye = 2
        }

        /// <summary>
        /// UrunKaynak uses the same two names with the values swapped. RxTanimli is 0 here but 1
        /// there, so casting between the two types inverts the meaning.
        /// </summary>
        public enum UrunFiyatKaynagi
        {
            RxTanimli = 0,
            EczaciTanimli = 1,
        }
        public enum UrunFiyatSecimiTipi
        {
            RxFiyatiGecerli = 0,
            RxFiyatiYoksay = 1,
        }
        /// <summary>
        /// Same numbers as CurrenciesEnum, but the third member is EURO here and EUR there, so
        /// parsing one type's names into the other fails for that member.
        /// </summary>
        public enum UrunFiyatTipleri
        {
            TL = 0,
            USD = 1,
            EURO = 2,
        }
        public enum UrunKarlilikKaynagi
        {
            UrunKarti = 0,
            UrunGrubu = 1,
            Sistem = 2,
        }
        public enum UrunKaynak
        {
            EczaciTanimli = 0,
            RxTanimli = 1
        }
        public enum UrunSatisListelemeTipi
        {
            OtomatikFiltreleme = 0,
            SatisListesindeGoster = 1,
            SatisListesindeGosterme = 2,
        }
        public enum UrunTipi
        {
            BeseriIlac = 1,
            IlacDisi = 2,
            IlacBeraberi = 3,
            Kirtasiye = 4,
        }
        /// <summary>
        /// NA is -1 and no member is 0, so a default-initialised field is unnamed, not NA.
        /// </summary>
        public enum YazarKasaTipler
        {
            NA = -1,
            Hugin = 1,
            NCR = 2,
            Ingenico = 3,
            Beko = 4,
            EczaciPos = 5
        }
        public enum YazarkasaBaglantiDurumu
        {
            Pasif = 0,
            Kuruluyor = 1,
            Kuruldu = 2,
            FisBasiliyor = 3,
            FisTamamlanamadi = 4
        }
        /// <summary>
        /// Gunluk is 0, so an unassigned field means daily, not YedeklemePasif (-1).
        /// </summary>
        public enum YedeklemePeriyotTipi
        {
            YedeklemePasif = -1,
            Gunluk = 0,
            Haftalik = 1,
        }
    }
}
