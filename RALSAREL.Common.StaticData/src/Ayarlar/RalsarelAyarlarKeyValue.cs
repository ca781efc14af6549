/*
 * Exposes the stored pharmacy settings as typed, read-only properties. Apart from eczane_il, each
 * getter looks up one string key through EczaneAyarlari.GetValue. The text is then either returned
 * as it is or converted to decimal, int, bool or date with ConvertHelper. The class holds no
 * fields, so nothing is kept between reads, and each access goes back to GetValue. A few getters
 * add a rule of their own: some test only whether a value is present, one flag is on by default,
 * the IBAN has a length gate, two dates fall back to a built-in moment, three values are
 * decrypted, and one looks up a province name. The key literals must match the stored keys
 * character for character.
 */
using System;
using System.Linq;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers.Encryption;

namespace RALSAREL.Common.StaticData.Ayarlar
{
    /// <summary>
    /// Has no fields, constructor or setters, so any two instances behave the same and all state
    /// lives behind EczaneAyarlari. Apart from rx_jwt_secret, every member is an instance property.
    /// </summary>
    public class RalsarelAyarlarKeyValue
    {
        /// <summary>
        /// Decimal settings go through ConvertHelper.StrToDecimal on each read. What a missing or
        /// unparsable value turns into is decided by ConvertHelper, not here. The key literal
        /// repeats the property name here, so renaming the property does not rename the stored key.
        /// </summary>
        public decimal standart_kar_orani
        {
            get
            {
                return ConvertHelper.StrToDecimal(EczaneAyarlari.GetValue("standart_kar_orani"));
            }
        }

        /// <summary>
        /// Each read calls GetValue again. Two reads in one calculation can therefore differ if the
        /// underlying value changes between them, so copy the value into a local when one
        /// calculation needs a single consistent rate.
        /// </summary>
        public decimal eczaci_indirim_orani
        {
            get
            {
                return ConvertHelper.StrToDecimal(EczaneAyarlari.GetValue("eczaci_indirim_orani"));
            }
        }

        /// <summary>
        /// String settings are passed through untouched. This class does no trimming, case change
        /// or empty-to-null mapping, so callers see exactly the text GetValue returns.
        /// </summary>
        public string gln_no
        {
            get
            {
                return EczaneAyarlari.GetValue("gln_no");
            }
        }

        /// <summary>
        /// The ITS user name and the password below are returned as stored text. Only the three
        /// getters near the end that call EncryptBuilder.DecryptText decode their value, so moving
        /// this pair to encrypted storage would also need a change in these getters.
        /// </summary>
        public string its_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("its_kullanici_adi");
            }
        }

        public string its_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("its_sifre");
            }
        }

        public string its_aciklama
        {
            get
            {
                return EczaneAyarlari.GetValue("its_aciklama");
            }
        }

        /// <summary>
        /// Boolean settings are converted with ConvertHelper.StringToBool. Which stored spellings
        /// count as true is defined there, not in this class.
        /// </summary>
        public bool hasta_otomatik_dozaj_takip_yapma
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("hasta_otomatik_dozaj_takip_yapma"));
            }
        }

        /// <summary>
        /// The SMS credentials are read as two independent keys. Nothing here checks that both are
        /// set together.
        /// </summary>
        public string sms_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("sms_kullanici_adi");
            }
        }

        public string sms_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("sms_sifre");
            }
        }

        /// <summary>
        /// Integer settings go through ConvertHelper.StringToInt. The class applies no range check,
        /// so a negative or very large stored number reaches callers unchanged if the helper
        /// accepts it.
        /// </summary>
        public int miad_kontrol
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("miad_kontrol"));
            }
        }

        public int urun_listeleme_satista_aktiflik
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("urun_listeleme_satista_aktiflik"));
            }
        }

        /// <summary>
        /// Returned as a plain int. Any rounding that uses this amount is done by the caller, not
        /// here.
        /// </summary>
        public int satista_yuvarlama_miktari
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("satista_yuvarlama_miktari"));
            }
        }

        public string rx_portal_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("rx_portal_kullanici_adi");
            }
        }

        public string rx_portal_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("rx_portal_sifre");
            }
        }

        /// <summary>
        /// This is the only static member, so it is read through the type name without an instance.
        /// It still calls the same static EczaneAyarlari.GetValue as the instance properties do.
        /// </summary>
        public static string rx_jwt_secret
        {
            get
            {
                return EczaneAyarlari.GetValue("rx_jwt_secret");
            }
        }

        /// <summary>
        /// Returned as text. No version comparison or parsing is done here, so ordering two
        /// versions is left to the caller.
        /// </summary>
        public string db_version
        {
            get
            {
                return EczaneAyarlari.GetValue("db_version");
            }
        }

        /// <summary>
        /// The pharmacy identity fields that follow are plain strings read one key at a time. They
        /// are not read as a group, so each can be empty independently of the others.
        /// </summary>
        public string eczane_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("eczane_adi");
            }
        }

        public string eczane_adresi
        {
            get
            {
                return EczaneAyarlari.GetValue("eczane_adresi");
            }
        }

        public string eczane_tel
        {
            get
            {
                return EczaneAyarlari.GetValue("eczane_tel");
            }
        }

        public string eczane_fax
        {
            get
            {
                return EczaneAyarlari.GetValue("eczane_fax");
            }
        }

        public string eczaci_adi_soyadi
        {
            get
            {
                return EczaneAyarlari.GetValue("eczaci_adi_soyadi");
            }
        }

        public bool satista_doviz_goster
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satista_doviz_goster"));
            }
        }

        /// <summary>
        /// This is one of the few nullable results: StringToDateNullable is used, so callers must
        /// handle a null date. The two expiration and start dates further down use the non-nullable
        /// StringToDate with a fallback instead.
        /// </summary>
        public DateTime? satis_filtreleme_tarih
        {
            get
            {
                return ConvertHelper.StringToDateNullable(EczaneAyarlari.GetValue("satis_filtreleme_tarih"));
            }
        }

        /// <summary>
        /// The settings that start with mdl_ are independent booleans, each with its own key.
        /// Turning one on does not imply or enable any other in this class.
        /// </summary>
        public bool mdl_satis_oncesi_muayene_bilgileri_aktar
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_satis_oncesi_muayene_bilgileri_aktar"));
            }
        }

        public bool mdl_satis_sonrasi_detay_aktar
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_satis_sonrasi_detay_aktar"));
            }
        }

        public bool mdl_hasta_emanet_goster
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_hasta_emanet_goster"));
            }
        }

        public bool mdl_devam_recetesi_kontrol
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_devam_recetesi_kontrol"));
            }
        }

        public bool mdl_karekod_sonlandirma_satis_ac
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_karekod_sonlandirma_satis_ac"));
            }
        }

        public bool mdl_recete_kaydetme_satis_ac
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_recete_kaydetme_satis_ac"));
            }
        }

        public bool mdl_satis_oncesi_muayene_bilgileri_fiyat_kontrol
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_satis_oncesi_muayene_bilgileri_fiyat_kontrol"));
            }
        }

        /// <summary>
        /// Returned as text, with no format check or digit validation.
        /// </summary>
        public string ticaret_sicil_no
        {
            get
            {
                return EczaneAyarlari.GetValue("ticaret_sicil_no");
            }
        }

        public string sms_kanal_kodu
        {
            get
            {
                return EczaneAyarlari.GetValue("sms_kanal_kodu");
            }
        }

        public bool kisayollari_goster
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kisayollari_goster"));
            }
        }

        /// <summary>
        /// The stored text is returned as is. Any decoding of the logo content happens in the
        /// caller.
        /// </summary>
        public string logo
        {
            get
            {
                return EczaneAyarlari.GetValue("logo");
            }
        }

        /// <summary>
        /// The ECP user name and the password below are separate keys, both returned as stored text
        /// without decryption.
        /// </summary>
        public string ecp_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("ecp_sifre");
            }
        }

        public string ecp_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("ecp_kullanici_adi");
            }
        }

        /// <summary>
        /// Parsed with StrToDecimal. Like the other decimals here, it has no rounding or scale
        /// applied, so the stored precision reaches callers.
        /// </summary>
        public decimal eczane_hizmet_bedeli
        {
            get
            {
                return ConvertHelper.StrToDecimal(EczaneAyarlari.GetValue("eczane_hizmet_bedeli"));
            }
        }

        public bool satis_its_sonrasi_sonuc_ac
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satis_its_sonrasi_sonuc_ac"));
            }
        }

        public bool takvim_uyari_goster
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("takvim_uyari_goster"));
            }
        }

        /// <summary>
        /// A plain int, with no lower bound here. A stored zero or negative period is passed on as
        /// is.
        /// </summary>
        public int takvim_periyod
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("takvim_periyod"));
            }
        }

        public int mdl_kayit_sonrasi_hareket_aktarimi
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("mdl_kayit_sonrasi_hareket_aktarimi"));
            }
        }

        /// <summary>
        /// Only read here. This class has no setter and no increment, so advancing this id is done
        /// wherever the setting is written.
        /// </summary>
        public int recete_son_islem_id
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("recete_son_islem_id"));
            }
        }

        /// <summary>
        /// This code is what eczane_il matches against the province list, after it is turned into
        /// text with ToString.
        /// </summary>
        public int eczane_il_kodu
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("eczane_il_kodu"));
            }
        }

        /// <summary>
        /// Of all the getters, only this one does not call GetValue directly. It reads the province
        /// code through EczaneAyarlari.Ayarlar rather than through this instance, and then looks it
        /// up in Iller.IlListesi.
        /// </summary>
        public string eczane_il
        {
            get
            {
                // Matching is by exact string equality against x.id. The int code is formatted
                // with ToString, so for a code of 34 the search value is "34". The id in the list
                // must be in that same form. The first matching entry wins.
                var il = Iller.IlListesi.FirstOrDefault(x => x.id == EczaneAyarlari.Ayarlar.eczane_il_kodu.ToString()) ;
                // When no entry matches, FirstOrDefault yields null, and the null-conditional
                // access then returns null rather than an empty string.
                return il?.il_adi;
            }
        }

        public bool transaction_log_aktif
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("transaction_log_aktif"));
            }
        }

        public bool kasa_aktif
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kasa_aktif"));
            }
        }

        public bool uyari_pencere_kapat
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("uyari_pencere_kapat"));
            }
        }

        /// <summary>
        /// Returned as an int code. The meaning of each value is decided by the code that reads it.
        /// </summary>
        public int fiyat_belirleme_tipi
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("fiyat_belirleme_tipi"));
            }
        }

        public string eczane_ilce
        {
            get
            {
                return EczaneAyarlari.GetValue("eczane_ilce");
            }
        }

        /// <summary>
        /// Only read and converted to int here. No checksum is computed or compared in this class.
        /// </summary>
        public int checksum
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("checksum"));
            }
        }

        /// <summary>
        /// The user-switching and outside-sale flags here are read one by one. No combination of
        /// them is checked in this class.
        /// </summary>
        public bool satis_iade_kullanici_degistir
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satis_iade_kullanici_degistir"));
            }
        }

        public bool satisda_kullanici_degistir
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satisda_kullanici_degistir"));
            }
        }

        public bool disariya_satis_aktif
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("disariya_satis_aktif"));
            }
        }

        /// <summary>
        /// This flag and the next are named as depending on kasa_aktif, but neither getter reads
        /// kasa_aktif. Callers must test that flag themselves if the dependency matters.
        /// </summary>
        public bool kasa_aktifken_silme_onay_iste
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kasa_aktifken_silme_onay_iste"));
            }
        }

        public bool kasa_aktifken_receteli_satis_kasada_gosterme
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kasa_aktifken_receteli_satis_kasada_gosterme"));
            }
        }

        public bool mdl_otomatik_giris_yap
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_otomatik_giris_yap"));
            }
        }

        public bool mdl_oto_ilac_bak
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_oto_ilac_bak"));
            }
        }

        /// <summary>
        /// Unlike the other boolean settings, this one is on by default.
        /// </summary>
        public bool mdl_oto_ilac_bak_goster
        {
            get
            {
                string ralsarelAyar = EczaneAyarlari.GetValue("mdl_oto_ilac_bak_goster");

                // A null or empty stored value returns true before ConvertHelper is reached. Only
                // a non-empty value is converted, so clearing the setting turns it back on.
                if (string.IsNullOrEmpty(ralsarelAyar))
                    return true;
                else
                    return ConvertHelper.StringToBool(ralsarelAyar);
            }
        }

        /// <summary>
        /// The three text settings for automatic drug lookup are returned as stored. Nothing here
        /// ties them to the mdl_oto_ilac_bak flag being on.
        /// </summary>
        public string mdl_oto_ilac_bak_diploma_tescil_no
        {
            get
            {
                return EczaneAyarlari.GetValue("mdl_oto_ilac_bak_diploma_tescil_no");
            }
        }

        public string mdl_oto_ilac_bak_tesis_kodu
        {
            get
            {
                return EczaneAyarlari.GetValue("mdl_oto_ilac_bak_tesis_kodu");
            }
        }

        public string mdl_oto_ilac_bak_ilac_ismi
        {
            get
            {
                return EczaneAyarlari.GetValue("mdl_oto_ilac_bak_ilac_ismi");
            }
        }

        /// <summary>
        /// A count in months as an int, with no bound check here.
        /// </summary>
        public int satis_miad_uyari_ay
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("satis_miad_uyari_ay"));
            }
        }

        public bool sepet_uyarilari_goster
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("sepet_uyarilari_goster"));
            }
        }

        /// <summary>
        /// Returned as one raw string. Splitting it into separate times is left to the caller.
        /// </summary>
        public string sepet_uyari_saatileri
        {
            get
            {
                return EczaneAyarlari.GetValue("sepet_uyari_saatileri");
            }
        }

        public bool miad_uyarisini_otomatik_kapat
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("miad_uyarisini_otomatik_kapat"));
            }
        }
        /// <summary>
        /// A numeric selector read as an int. The text code for the same group comes from the next
        /// two string properties.
        /// </summary>
        public int sms_firma
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("sms_firma"));
            }
        }

        public string sms_firma_kodu
        {
            get
            {
                return EczaneAyarlari.GetValue("sms_firma_kodu");
            }
        }

        public string sms_iys_kodu
        {
            get
            {
                return EczaneAyarlari.GetValue("sms_iys_kodu");
            }
        }

        /// <summary>
        /// The blank line inside this property's braces has no effect. It reads its key like the
        /// other boolean getters.
        /// </summary>
        public bool sms_iys_filtresi_uygulamasi
        {

            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("sms_iys_filtresi_uygulamasi"));
            }
        }

        public bool urun_sepet_otomatik_islem_yap
        {

            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("urun_sepet_otomatik_islem_yap"));
            }
        }

        public bool satis_its_sonuc_otomatik_kapat
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satis_its_sonuc_otomatik_kapat"));
            }
        }

        /// <summary>
        /// Read as an int with no default applied here, so whatever StringToInt yields for an unset
        /// value is what callers get.
        /// </summary>
        public int emanet_veresiye_otomatik_vade
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("emanet_veresiye_otomatik_vade"));
            }
        }

        public bool mdl_oto_recete_liste_kontrol
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_oto_recete_liste_kontrol"));
            }
        }

        public bool hareketli_urun_oto_filtre
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("hareketli_urun_oto_filtre"));
            }
        }

        /// <summary>
        /// An int type code. The mapping from code to device is done outside this class.
        /// </summary>
        public int yazarkasa_tipi
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("yazarkasa_tipi"));
            }
        }

        public bool brut_maliyet_goster
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("brut_maliyet_goster"));
            }
        }

        public bool alim_kontrol_barem_kontrol_yap
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("alim_kontrol_barem_kontrol_yap"));
            }
        }

        public int otomatik_its_bildirim
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("otomatik_its_bildirim"));
            }
        }

        /// <summary>
        /// Returned as one raw string. Splitting it into separate user ids is up to the caller.
        /// </summary>
        public string sepet_uyari_kullanici_idler
        {
            get
            {
                return EczaneAyarlari.GetValue("sepet_uyari_kullanici_idler");
            }
        }

        public bool mevcut_kullanici_satista_sifre_sor
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mevcut_kullanici_satista_sifre_sor"));
            }
        }

        public bool efatura_alim_iade_yoksay
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("efatura_alim_iade_yoksay"));
            }
        }

        public bool receteli_satis_telefon_numarasi_zorunlu
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("receteli_satis_telefon_numarasi_zorunlu"));
            }
        }

        public bool emanet_veresiye_telefon_zorunlu
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("emanet_veresiye_telefon_zorunlu"));
            }
        }

        public bool emanet_vade_takvim_uyarisi
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("emanet_vade_takvim_uyarisi"));
            }
        }

        /// <summary>
        /// The provision credential pairs from here on each pair a user-name key with a password
        /// key. Both are returned as stored text, without decryption, and nothing checks that both
        /// halves of a pair are filled.
        /// </summary>
        public string acibadem_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("acibadem_provizyon_kullanici_adi");
            }
        }

        public string acibadem_provizyon_kullanici_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("acibadem_provizyon_kullanici_sifre");
            }
        }

        public string farmainbox_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("farmainbox_sifre");
            }
        }

        public string allianz_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("allianz_provizyon_kullanici_adi");
            }
        }

        public string allianz_provizyon_kullanici_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("allianz_provizyon_kullanici_sifre");
            }
        }

        public bool mdl_kullanim_etiketi_otomatik_doldur
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_kullanim_etiketi_otomatik_doldur"));
            }
        }
        public string isbankasi_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("isbankasi_provizyon_kullanici_adi");
            }
        }
        public string isbankasi_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("isbankasi_provizyon_sifre");
            }
        }

        public string vakifbank_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("vakifbank_provizyon_kullanici_adi");
            }
        }

        public string vakifbank_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("vakifbank_provizyon_sifre");
            }
        }

        public string anadolusigorta_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("anadolusigorta_provizyon_kullanici_adi");
            }
        }

        public string anadolusigorta_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("anadolusigorta_provizyon_sifre");
            }
        }

        public string eurekosigorta_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("eurekosigorta_provizyon_kullanici_adi");
            }
        }

        public string eurekosigorta_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("eurekosigorta_provizyon_sifre");
            }
        }

        /// <summary>
        /// This flag and the two decimals after it are read independently. The hour and amount are
        /// returned even when the flag is off, so callers decide whether to use them.
        /// </summary>
        public bool otomatik_kasa_devir
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("otomatik_kasa_devir"));
            }
        }

        /// <summary>
        /// The hour is stored as a decimal. Its format and allowed range are not checked here.
        /// </summary>
        public decimal otomatik_kasa_devir_saat
        {
            get
            {
                return ConvertHelper.StrToDecimal(EczaneAyarlari.GetValue("otomatik_kasa_devir_saat"));
            }
        }

        public decimal otomatik_kasa_devir_tutar
        {
            get
            {
                return ConvertHelper.StrToDecimal(EczaneAyarlari.GetValue("otomatik_kasa_devir_tutar"));
            }
        }

        public string oda_no
        {
            get
            {
                return EczaneAyarlari.GetValue("oda_no");
            }
        }

        /// <summary>
        /// The general and per-user transfer flags are separate keys. Nothing here prevents both
        /// from being true at once.
        /// </summary>
        public bool kasa_genel_devir
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kasa_genel_devir"));
            }
        }

        public bool kasa_kullanici_bazli_devir
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kasa_kullanici_bazli_devir"));
            }
        }

        /// <summary>
        /// Read-only here, like recete_son_islem_id. Any increment of the sequence number happens
        /// where the setting is written.
        /// </summary>
        public int recete_kayit_defter_sira_no
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("recete_kayit_defter_sira_no"));
            }
        }

        /// <summary>
        /// Returned as the stored text. Any comparison with an entered password takes place in the
        /// caller.
        /// </summary>
        public string admin_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("admin_sifre");
            }
        }

        public string mapfre_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("mapfre_provizyon_kullanici_adi");
            }
        }

        public string mapfre_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("mapfre_provizyon_sifre");
            }
        }
        public string demirhayat_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("demirhayat_provizyon_kullanici_adi");
            }
        }

        public string demirhayat_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("demirhayat_provizyon_sifre");
            }
        }

        public string seker_sandik_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("seker_sandik_provizyon_kullanici_adi");
            }
        }

        public string seker_sandik_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("seker_sandik_provizyon_sifre");
            }
        }

        public string axa_sigorta_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("axa_sigorta_provizyon_kullanici_adi");
            }
        }

        public string axa_sigorta_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("axa_sigorta_provizyon_sifre");
            }
        }

        public string fortis_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("fortis_provizyon_kullanici_adi");
            }
        }


        public string fortis_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("fortis_provizyon_sifre");
            }
        }


        public string ziraat_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("ziraat_provizyon_kullanici_adi");
            }
        }


        public string ziraat_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("ziraat_provizyon_sifre");
            }
        }


        public string sompo_sigorta_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("sompo_sigorta_provizyon_kullanici_adi");
            }
        }


        public string sompo_sigorta_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("sompo_sigorta_provizyon_sifre");
            }
        }


        public string ankara_sigorta_provizyon_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("ankara_sigorta_provizyon_kullanici_adi");
            }
        }


        public string ankara_sigorta_provizyon_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("ankara_sigorta_provizyon_sifre");
            }
        }

        /// <summary>
        /// A plain boolean read through StringToBool.
        /// </summary>
        public bool satis_karekod_kontrol
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satis_karekod_kontrol"));
            }
        }

        /// <summary>
        /// The Medula user name and password are returned as stored text, like the other service
        /// credentials. Only the three getters that call EncryptBuilder.DecryptText decode their
        /// value.
        /// </summary>
        public string medula_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("medula_kullanici_adi");
            }
        }

        public string medula_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("medula_sifre");
            }
        }

        public bool medula_recete_otomatik_yazdir
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("medula_recete_otomatik_yazdir"));
            }
        }

        public bool kibris_surum
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kibris_surum"));
            }
        }

        public string eposta_adresi
        {
            get
            {
                return EczaneAyarlari.GetValue("eposta_adresi");
            }
        }

        public bool otomatik_eposta_aktif
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("otomatik_eposta_aktif"));
            }
        }

        /// <summary>
        /// A decimal hour, like the cash-transfer and prescription-check hours. Each has its own
        /// key, and none is validated here.
        /// </summary>
        public decimal eposta_saati
        {
            get
            {
                return ConvertHelper.StrToDecimal(EczaneAyarlari.GetValue("eposta_saati"));
            }
        }

        public bool yaka_karti_sistemi
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("yaka_karti_sistemi"));
            }
        }

        public bool raporlu_receteli_satis_telefon_numarasi_zorunlu
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("raporlu_receteli_satis_telefon_numarasi_zorunlu"));
            }
        }

        public bool satista_karlilik_uyarisi_pasif
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satista_karlilik_uyarisi_pasif"));
            }
        }

        public bool satista_manuel_barkod_uyarisi
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satista_manuel_barkod_uyarisi"));
            }
        }

        public bool mdl_enjektor_modulu_aktif
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_enjektor_modulu_aktif"));
            }
        }

        public bool takas_kullanici_kontrol_et
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("takas_kullanici_kontrol_et"));
            }
        }

        public bool mdl_otomatik_recete_kontrol_et
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_otomatik_recete_kontrol_et"));
            }
        }
        /// <summary>
        /// Paired with the flag above it. This hour is returned even when that flag is false.
        /// </summary>
        public decimal mdl_otomatik_recete_kontrol_saati
        {
            get
            {
                return ConvertHelper.StrToDecimal(EczaneAyarlari.GetValue("mdl_otomatik_recete_kontrol_saati"));
            }
        }

        public bool antidepresan_receteli_satis_zorunlu
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("antidepresan_receteli_satis_zorunlu"));
            }
        }

        public bool tc_kontrol_et
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("tc_kontrol_et"));
            }
        }

        public bool hasta_emanet_veresiye_verme
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("hasta_emanet_veresiye_verme"));
            }
        }

        public bool giris_cikis_degerlerini_takasa_dahil_et
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("giris_cikis_degerlerini_takasa_dahil_et"));
            }
        }

        /// <summary>
        /// This reads the key without the doubled prefix that appears in the property name.
        /// </summary>
        public string aksandikaksandik_sigorta_provizyon_kullanici_adi
        {

            get
            {
                return EczaneAyarlari.GetValue("aksandik_sigorta_provizyon_kullanici_adi");
            }
        }

        /// <summary>
        /// The stored text, as the other providers' passwords are read.
        /// </summary>
        public string aksandik_sigorta_provizyon_kullanici_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("aksandik_sigorta_provizyon_kullanici_sifre");
            }
        }

        #region UtsWebService

        /// <summary>
        /// The getters in this region use a one-line body but work exactly like the longer ones:
        /// one GetValue call, converted where the type needs it.
        /// </summary>
        public string eczaci_tckn
        {
            get { return EczaneAyarlari.GetValue("eczaci_tckn"); }
        }

        public string uts_token
        {
            get { return EczaneAyarlari.GetValue("uts_token"); }
        }

        public string uts_kurum_no
        {
            get { return EczaneAyarlari.GetValue("uts_kurum_no"); }
        }

        /// <summary>
        /// A service address returned as raw text, with no URI parsing or check on its form.
        /// </summary>
        public string e_bot_service_address
        {
            get { return EczaneAyarlari.GetValue("e_bot_service_address"); }
        }

        /// <summary>
        /// This consent flag goes through StringToBool. The other consent getters,
        /// rxeys_sozlesme_kvkk_onay and the two eczane_*_kvkk_onay, instead treat any non-empty
        /// text as true, so the same stored value can give different answers in the two styles.
        /// </summary>
        public bool eczane_kvkk_onay
        {
            get { return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("eczane_kvkk_onay")); }
        }

        public bool medula_uyari_kodu_aktarma
        {
            get { return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("medula_uyari_kodu_aktarma")); }
        }

        public bool uts_entegrasyon_kontrol_et
        {
            get { return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("uts_entegrasyon_kontrol_et")); }
        }

        public bool uts_panel_aktif_et
        {
            get { return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("uts_panel_aktif_et")); }

        }

        public bool uts_perakende_entegrasyon_kontrol_et
        {
            get { return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("uts_perakende_entegrasyon_kontrol_et")); }
        }

        #endregion UtsWebService

        /// <summary>
        /// The e-invoice settings from here are one key per property. The text values are returned
        /// as stored, and the ids and company selector are converted to int.
        /// </summary>
        public string efatura_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_kullanici_adi");
            }
        }

        public string efatura_kullanici_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_kullanici_sifre");
            }
        }

        public int efatura_firma
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("efatura_firma"));
            }
        }

        public string efatura_seri_no
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_seri_no");
            }
        }

        public string efatura_fatura_no
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_fatura_no");
            }
        }

        public string efatura_fatura_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_fatura_adi");
            }
        }

        public string efatura_vkn
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_vkn");
            }
        }

        /// <summary>
        /// The stored key has an underscore, efatura_mersis_no, which the property name lacks.
        /// Renaming the property or the key has to keep that difference in mind.
        /// </summary>
        public string efatura_mersisno
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_mersis_no");
            }
        }

        public string efatura_vergidairesi
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_vergidairesi");
            }
        }

        public string efatura_ticaret_sicilno
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_ticaret_sicilno");
            }
        }

        public string efatura_sorumlu_eposta
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_sorumlu_eposta");
            }
        }

        public string efatura_sorumlu_ad
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_sorumlu_ad");
            }
        }

        public string efatura_sorumlu_soyad
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_sorumlu_soyad");
            }
        }

        public string efatura_source_urn
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_source_urn");
            }
        }

        public int efatura_goc_kurum_id
        {
            get
            {
                return ConvertHelper.StringToInt(EczaneAyarlari.GetValue("efatura_goc_kurum_id"));
            }
        }

        /// <summary>
        /// Returns the stored text only when it is exactly 26 characters long. Any other length
        /// gives an empty string.
        /// </summary>
        public string efatura_iban
        {
            get
            {
                // The key is read twice, once for the length test and once for the return. For
                // example, a 26-character value is returned unchanged, while 25 or 27 characters
                // give "". Spaces count toward the length, so a value stored with separating
                // spaces fails the test.
                if (EczaneAyarlari.GetValue("efatura_iban").Length != 26)
                {
                    return "";
                }

                return EczaneAyarlari.GetValue("efatura_iban");
            }
        }

        public string efatura_prefix_alim_iade
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_prefix_alim_iade");
            }
        }

        public string efatura_prefix_cezaevi
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_prefix_cezaevi");
            }
        }

        public bool efatura_basvuru_active
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("efatura_basvuru_active"));
            }
        }

        /// <summary>
        /// The prefix settings are separate strings for each document kind, and earsiv_prefix_satis
        /// has its own key. None is checked for length or uniqueness here.
        /// </summary>
        public string efatura_prefix_satis
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_prefix_satis");
            }
        }

        public string earsiv_prefix_satis
        {
            get
            {
                return EczaneAyarlari.GetValue("earsiv_prefix_satis");
            }
        }

        public string efatura_prefix_sgk
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_prefix_sgk");
            }
        }

        public string efatura_prefix_goc
        {
            get
            {
                return EczaneAyarlari.GetValue("efatura_prefix_goc");
            }
        }

        /// <summary>
        /// The GIB user name, password and IBAN are plain reads. Unlike efatura_iban, gib_iban
        /// applies no length check.
        /// </summary>
        public string gib_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("gib_kullanici_adi");
            }
        }

        public string gib_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("gib_sifre");
            }
        }

        public string gib_iban
        {
            get
            {
                return EczaneAyarlari.GetValue("gib_iban");
            }
        }

        public bool medikal_medula_dosya_servisi_qrkod_goster
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("medikal_medula_dosya_servisi_qrkod_goster"));
            }
        }

        /// <summary>
        /// Only presence counts: any non-empty text gives true, even "0" or "false". Only null or
        /// empty gives false.
        /// </summary>
        public bool rxeys_sozlesme_kvkk_onay
        {
            get
            {
                return !string.IsNullOrEmpty(EczaneAyarlari.GetValue("rxeys_sozlesme_kvkk_onay"));
            }
        }

        public bool serbest_piyasa_aktif_et
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("serbest_piyasa_aktif_et"));
            }
        }

        /// <summary>
        /// A non-nullable date with a built-in fallback moment, in place of the nullable style used
        /// by satis_filtreleme_tarih.
        /// </summary>
        public DateTime soap_expiration_date
        {
            get
            {
                // The parsed value is compared with the constant built in this condition. When
                // they differ, the key is read and parsed again and that result is returned. When
                // they are equal, the fixed moment in the else branch is returned instead, with
                // its hour set.
                if (ConvertHelper.StringToDate(EczaneAyarlari.GetValue("soap_expiration_date")) != new DateTime(1980, 1, 1))
                {
                    return ConvertHelper.StringToDate(EczaneAyarlari.GetValue("soap_expiration_date"));
                }
                else
                {
                    return new DateTime(2022, 7, 8, 19, 0, 0);
                }
            }
        }

        /// <summary>
        /// Works like soap_expiration_date: the same sentinel comparison and a second read on
        /// success, but with its own fallback moment at midnight.
        /// </summary>
        public DateTime its_rest_start_date
        {
            get
            {
                if (ConvertHelper.StringToDate(EczaneAyarlari.GetValue("its_rest_start_date")) != new DateTime(1980, 1, 1))
                {
                    return ConvertHelper.StringToDate(EczaneAyarlari.GetValue("its_rest_start_date"));
                }
                else
                {
                    return new DateTime(2022, 7, 12, 00, 00, 00);
                }
            }
        }

        /// <summary>
        /// This getter and the next two are the only ones that pass the stored text through
        /// EncryptBuilder.DecryptText. So the value must be saved in the form that method expects,
        /// and callers receive the decoded text.
        /// </summary>
        public string edevlet_kullanici_adi
        {
            get
            {
                return EncryptBuilder.DecryptText(EczaneAyarlari.GetValue("edevlet_kullanici_adi"));
            }
        }

        public string edevlet_sifre
        {
            get
            {
                return EncryptBuilder.DecryptText(EczaneAyarlari.GetValue("edevlet_sifre"));
            }
        }
        /// <summary>
        /// Decrypted in the same way as the two e-Devlet values above.
        /// </summary>
        public string eimza_pin_kodu
        {
            get
            {
                return EncryptBuilder.DecryptText(EczaneAyarlari.GetValue("eimza_pin_kodu"));

            }
        }

        /// <summary>
        /// A plain boolean read through StringToBool, with no default applied here.
        /// </summary>
        public bool satis_tamamlamadan_cik
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("satis_tamamlamadan_cik"));
            }
        }

        public bool kuryeli_satislarda_cari_zorunlu
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kuryeli_satislarda_cari_zorunlu"));
            }
        }

        public bool son_alim_maliyet_takas_dahil_et
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("son_alim_maliyet_takas_dahil_et"));
            }
        }

        /// <summary>
        /// The e-prescription check flags that follow are independent booleans. Enabling one does
        /// not enable the others.
        /// </summary>
        public bool mdl_urun_esdeger_kontrol
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_urun_esdeger_kontrol"));
            }
        }

        public bool mdl_erecete_urun_aciklama_kontrol
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_erecete_urun_aciklama_kontrol"));
            }
        }

        public bool mdl_erecete_aciklama_kontrol
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_erecete_aciklama_kontrol"));
            }
        }

        public bool mdl_erecete_ilactarif_otomatik_acilsin
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_erecete_ilactarif_otomatik_acilsin"));
            }
        }

        public bool ecz_fark_kurus_farki_gosterme
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("ecz_fark_kurus_farki_gosterme"));
            }
        }

        /// <summary>
        /// Returned as raw text, with no parsing of its content.
        /// </summary>
        public string its_web_work_info
        {
            get { return EczaneAyarlari.GetValue("its_web_work_info"); }
        }

        public bool urun_varsa_satis_ekranini_kapatma
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("urun_varsa_satis_ekranini_kapatma"));
            }
        }

        /// <summary>
        /// The POS group is a user name, a password and a company id, all returned as stored text.
        /// The automatic receipt flags after them are separate booleans for each kind of sale.
        /// </summary>
        public string eczacipos_kullanici_adi
        {
            get
            {
                return EczaneAyarlari.GetValue("eczacipos_kullanici_adi");
            }
        }

        public string eczacipos_sifre
        {
            get
            {
                return EczaneAyarlari.GetValue("eczacipos_sifre");
            }
        }

        public string eczacipos_companyID
        {
            get
            {
                return EczaneAyarlari.GetValue("eczacipos_companyID");
            }
        }

        public bool eczacipos_perakende_satista_otomatik_fis_bas
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("eczacipos_perakende_satista_otomatik_fis_bas"));
            }
        }

        public bool eczacipos_medula_satislarinda_otomatik_fis_bas
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("eczacipos_medula_satislarinda_otomatik_fis_bas"));
            }
        }

        public bool eczacipos_manuel_receteli_satislarda_otomatik_fis_bas
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("eczacipos_manuel_receteli_satislarda_otomatik_fis_bas"));
            }
        }

        public bool eczacipos_hizli_tahsilat_butonlariyla_omatik_fis_bas
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("eczacipos_hizli_tahsilat_butonlariyla_omatik_fis_bas"));
            }
        }

        /// <summary>
        /// Like rxeys_sozlesme_kvkk_onay, this is a presence test: any non-empty stored text means
        /// consent is recorded.
        /// </summary>
        public bool eczane_medula_kvkk_onay
        {
            get
            {
                return !string.IsNullOrEmpty(EczaneAyarlari.GetValue("eczane_medula_kvkk_onay"));
            }
        }

        /// <summary>
        /// The same presence rule as the Medula consent above, with its own key.
        /// </summary>
        public bool eczane_medikal_kvkk_onay
        {
            get
            {
                return !string.IsNullOrEmpty(EczaneAyarlari.GetValue("eczane_medikal_kvkk_onay"));
            }
        }

        /// <summary>
        /// The automatic and manual prefixes are read from two separate keys, and neither falls
        /// back to the other when empty.
        /// </summary>
        public string medula_erecete_prefix
        {
            get
            {
                return EczaneAyarlari.GetValue("medula_erecete_prefix");
            }
        }
        public string medula_erecete_prefix_manuel
        {
            get
            {
                return EczaneAyarlari.GetValue("medula_erecete_prefix_manuel");
            }
        }

        public bool mdl_kayit_sonrasi_farmainbox_otomatik_acilsin
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("mdl_kayit_sonrasi_farmainbox_otomatik_acilsin"));
            }
        }

        /// <summary>
        /// The document-requirement setting and its two sub-options are separate keys. Nothing here
        /// makes the sub-options depend on the main flag.
        /// </summary>
        public bool belge_zorunlulugu_var_mi
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("belge_zorunlulugu_var_mi"));
            }
        }

        public bool belge_zorunluluk_satis_engeli
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("belge_zorunluluk_satis_engeli"));
            }
        }

        public bool belge_zorunluluk_tamamlanmayan_islemler
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("belge_zorunluluk_tamamlanmayan_islemler"));
            }
        }

        public bool veresiye_kaydet_emin_misiniz_sor
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("veresiye_kaydet_emin_misiniz_sor"));
            }
        }

        /// <summary>
        /// A download address returned as raw text, without URI validation.
        /// </summary>
        public string rx_db_download_url
        {
            get
            {
                return EczaneAyarlari.GetValue("rx_db_download_url");
            }
        }

        public bool kasa_ekraninda_sesleri_kapat
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("kasa_ekraninda_sesleri_kapat"));
            }
        }

        /// <summary>
        /// A plain boolean read, like the other flags, with no default applied here.
        /// </summary>
        public bool tahsilat_nakitte_bilgi_fisi_bas
        {
            get
            {
                return ConvertHelper.StringToBool(EczaneAyarlari.GetValue("tahsilat_nakitte_bilgi_fisi_bas"));
            }
        }
    }
}
