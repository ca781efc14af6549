using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using RALSAREL.Data;
using System.ServiceModel.Configuration;
using System.Diagnostics;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #region Raporlar
    /// <summary>
    /// ralsarel_view_cari_hareket için
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_cari_hareket : DataBaseTypes
    {
        private int idField;
        private int cari_idField;
        private DateTime tarihField;
        private int islem_tipiField;
        private int islem_idField;
        private DateTime vade_tarihiField;
        private decimal borcField;
        private decimal alacakField;
        private string aciklamaField;
        private int odeme_tipiField;
        private decimal nakit_alinanField;
        private decimal kredi_karti_alinanField;
        private int takas_durumField;
        private DateTime fatura_tarihiField;
        private string vergi_dairesiField;
        private string vergi_noField;
        private string adresField;
        private bool faturali_satisField;
        private string fatura_baslikField;
        private int alis_fatura_idField;
        private int satis_fatura_idField;
        private string doviz_kuruField;
        private decimal doviz_miktariField;
        private DateTime cek_vadeField;
        private decimal cek_tutarField;
        private int cek_banka_idField;
        private int senet_cari_idField;
        private DateTime senet_vade_tarihiField;
        private decimal senet_tutarField;
        private decimal vadeli_tutarField;
        private string fatura_noField;
        private int kredi_karti_banka_idField;
        private decimal guncel_kurField;
        private decimal indirim_miktarField;
        private string carikisaadiField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int id
        {
            get { return idField; }
            set { idField = value; RaisePropertyChanged("id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get { return cari_idField; }
            set { cari_idField = value; RaisePropertyChanged("cari_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime tarih
        {
            get { return tarihField; }
            set { tarihField = value; RaisePropertyChanged("tarih"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get { return islem_tipiField; }
            set { islem_tipiField = value; RaisePropertyChanged("islem_tipi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int islem_id
        {
            get { return islem_idField; }
            set { islem_idField = value; RaisePropertyChanged("islem_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime vade_tarihi
        {
            get { return vade_tarihiField; }
            set { vade_tarihiField = value; RaisePropertyChanged("vade_tarihi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal borc
        {
            get { return borcField; }
            set { borcField = value; RaisePropertyChanged("borc"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal alacak
        {
            get { return alacakField; }
            set { alacakField = value; RaisePropertyChanged("alacak"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string aciklama
        {
            get { return aciklamaField; }
            set { aciklamaField = value; RaisePropertyChanged("aciklama"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int odeme_tipi
        {
            get { return odeme_tipiField; }
            set { odeme_tipiField = value; RaisePropertyChanged("odeme_tipi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal nakit_alinan
        {
            get { return nakit_alinanField; }
            set { nakit_alinanField = value; RaisePropertyChanged("nakit_alinan"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_alinan
        {
            get { return kredi_karti_alinanField; }
            set { kredi_karti_alinanField = value; RaisePropertyChanged("kredi_karti_alinan"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int takas_durum
        {
            get { return takas_durumField; }
            set { takas_durumField = value; RaisePropertyChanged("takas_durum"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime fatura_tarihi
        {
            get { return fatura_tarihiField; }
            set { fatura_tarihiField = value; RaisePropertyChanged("fatura_tarihi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string vergi_dairesi
        {
            get { return vergi_dairesiField; }
            set { vergi_dairesiField = value; RaisePropertyChanged("vergi_dairesi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string vergi_no
        {
            get { return vergi_noField; }
            set { vergi_noField = value; RaisePropertyChanged("vergi_no"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string adres
        {
            get { return adresField; }
            set { adresField = value; RaisePropertyChanged("adres"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool faturali_satis
        {
            get { return faturali_satisField; }
            set { faturali_satisField = value; RaisePropertyChanged("faturali_satis"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string fatura_baslik
        {
            get { return fatura_baslikField; }
            set { fatura_baslikField = value; RaisePropertyChanged("fatura_baslik"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int alis_fatura_id
        {
            get { return alis_fatura_idField; }
            set { alis_fatura_idField = value; RaisePropertyChanged("alis_fatura_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get { return satis_fatura_idField; }
            set { satis_fatura_idField = value; RaisePropertyChanged("satis_fatura_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string doviz_kuru
        {
            get { return doviz_kuruField; }
            set { doviz_kuruField = value; RaisePropertyChanged("doviz_kuru"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal doviz_miktari
        {
            get { return doviz_miktariField; }
            set { doviz_miktariField = value; RaisePropertyChanged("doviz_miktari"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime cek_vade
        {
            get { return cek_vadeField; }
            set { cek_vadeField = value; RaisePropertyChanged("cek_vade"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal cek_tutar
        {
            get { return cek_tutarField; }
            set { cek_tutarField = value; RaisePropertyChanged("cek_tutar"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int cek_banka_id
        {
            get { return cek_banka_idField; }
            set { cek_banka_idField = value; RaisePropertyChanged("cek_banka_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int senet_cari_id
        {
            get { return senet_cari_idField; }
            set { senet_cari_idField = value; RaisePropertyChanged("senet_cari_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime senet_vade_tarihi
        {
            get { return senet_vade_tarihiField; }
            set { senet_vade_tarihiField = value; RaisePropertyChanged("senet_vade_tarihi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal senet_tutar
        {
            get { return senet_tutarField; }
            set { senet_tutarField = value; RaisePropertyChanged("senet_tutar"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal vadeli_tutar
        {
            get { return vadeli_tutarField; }
            set { vadeli_tutarField = value; RaisePropertyChanged("vadeli_tutar"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string fatura_no
        {
            get { return fatura_noField; }
            set { fatura_noField = value; RaisePropertyChanged("fatura_no"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int kredi_karti_banka_id
        {
            get { return kredi_karti_banka_idField; }
            set { kredi_karti_banka_idField = value; RaisePropertyChanged("kredi_karti_banka_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal guncel_kur
        {
            get { return guncel_kurField; }
            set { guncel_kurField = value; RaisePropertyChanged("guncel_kur"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal indirim_miktar
        {
            get { return indirim_miktarField; }
            set { indirim_miktarField = value; RaisePropertyChanged("indirim_miktar"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string carikisaadi
        {
            get { return carikisaadiField; }
            set { carikisaadiField = value; RaisePropertyChanged("carikisaadi"); }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string cari_id = "cari_id";
            public const string tarih = "tarih";
            public const string islem_tipi = "islem_tipi";
            public const string islem_id = "islem_id";
            public const string vade_tarihi = "vade_tarihi";
            public const string borc = "borc";
            public const string alacak = "alacak";
            public const string aciklama = "aciklama";
            public const string odeme_tipi = "odeme_tipi";
            public const string nakit_alinan = "nakit_alinan";
            public const string kredi_karti_alinan = "kredi_karti_alinan";
            public const string takas_durum = "takas_durum";
            public const string fatura_tarihi = "fatura_tarihi";
            public const string vergi_dairesi = "vergi_dairesi";
            public const string vergi_no = "vergi_no";
            public const string adres = "adres";
            public const string faturali_satis = "faturali_satis";
            public const string fatura_baslik = "fatura_baslik";
            public const string alis_fatura_id = "alis_fatura_id";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string doviz_kuru = "doviz_kuru";
            public const string doviz_miktari = "doviz_miktari";
            public const string cek_vade = "cek_vade";
            public const string cek_tutar = "cek_tutar";
            public const string cek_banka_id = "cek_banka_id";
            public const string senet_cari_id = "senet_cari_id";
            public const string senet_vade_tarihi = "senet_vade_tarihi";
            public const string senet_tutar = "senet_tutar";
            public const string vadeli_tutar = "vadeli_tutar";
            public const string fatura_no = "fatura_no";
            public const string kredi_karti_banka_id = "kredi_karti_banka_id";
            public const string guncel_kur = "guncel_kur";
            public const string indirim_miktar = "indirim_miktar";
            public const string carikisaadi = "carikisaadi";
        }
    }

    /// <summary>
    /// ralsarel_view_hasta_veresiye_ozet için
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_hasta_veresiye_ozet : DataBaseTypes
    {
        private int hasta_idField;
        private string hasta_adiField;
        private string telField;
        private decimal toplam_borcField;
        private decimal kalan_borcField;
        private string fatura_listField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get { return hasta_idField; }
            set { hasta_idField = value; RaisePropertyChanged("hasta_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get { return hasta_adiField; }
            set { hasta_adiField = value; RaisePropertyChanged("hasta_adi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string tel
        {
            get { return telField; }
            set { telField = value; RaisePropertyChanged("tel"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal toplam_borc
        {
            get { return toplam_borcField; }
            set { toplam_borcField = value; RaisePropertyChanged("toplam_borc"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal kalan_borc
        {
            get { return kalan_borcField; }
            set { kalan_borcField = value; RaisePropertyChanged("kalan_borc"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string fatura_list
        {
            get { return fatura_listField; }
            set { fatura_listField = value; RaisePropertyChanged("fatura_list"); }
        }

        public class ColumnNames
        {
            public const string hasta_id = "hasta_id";
            public const string hasta_adi = "hasta_adi";
            public const string tel = "tel";
            public const string toplam_borc = "toplam_borc";
            public const string kalan_borc = "kalan_borc";
            public const string fatura_list = "fatura_list";
        }
    }

    /// <summary>
    /// ralsarel_view_iskonto_ozet için
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_iskonto_ozet : DataBaseTypes
    {
        private int satis_fatura_idField;
        private DateTime islem_tarihField;
        private int user_idField;
        private int cari_idField;
        private decimal iskonto_tutarField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get { return satis_fatura_idField; }
            set { satis_fatura_idField = value; RaisePropertyChanged("satis_fatura_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime islem_tarih
        {
            get { return islem_tarihField; }
            set { islem_tarihField = value; RaisePropertyChanged("islem_tarih"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get { return user_idField; }
            set { user_idField = value; RaisePropertyChanged("user_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get { return cari_idField; }
            set { cari_idField = value; RaisePropertyChanged("cari_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal iskonto_tutar
        {
            get { return iskonto_tutarField; }
            set { iskonto_tutarField = value; RaisePropertyChanged("iskonto_tutar"); }
        }

        public class ColumnNames
        {
            public const string satis_fatura_id = "satis_fatura_id";
            public const string islem_tarih = "islem_tarih";
            public const string user_id = "user_id";
            public const string cari_id = "cari_id";
            public const string iskonto_tutar = "iskonto_tutar";
        }
    }

    /// <summary>
    /// ralsarel_tmp_veresiye_rapor için
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tmp_veresiye_rapor : DataBaseTypes
    {
        private int idField;
        private int satis_noField;
        private DateTime tarihField;
        private string kullaniciField;
        private int hasta_idField;
        private string hasta_adiField;
        private string islem_turuField;
        private decimal tutarField;
        private decimal odemeField;
        private decimal kalanField;
        private DateTime vadeField;
        private string dosya_noField;
        private string telField;
        private string gsmField;
        private int kurum_idField;
        private int hasta_grupField;
        private decimal toplam_borcField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int id
        {
            get { return idField; }
            set { idField = value; RaisePropertyChanged("id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int satis_no
        {
            get { return satis_noField; }
            set { satis_noField = value; RaisePropertyChanged("satis_no"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime tarih
        {
            get { return tarihField; }
            set { tarihField = value; RaisePropertyChanged("tarih"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string kullanici
        {
            get { return kullaniciField; }
            set { kullaniciField = value; RaisePropertyChanged("kullanici"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get { return hasta_idField; }
            set { hasta_idField = value; RaisePropertyChanged("hasta_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get { return hasta_adiField; }
            set { hasta_adiField = value; RaisePropertyChanged("hasta_adi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string islem_turu
        {
            get { return islem_turuField; }
            set { islem_turuField = value; RaisePropertyChanged("islem_turu"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal tutar
        {
            get { return tutarField; }
            set { tutarField = value; RaisePropertyChanged("tutar"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal odeme
        {
            get { return odemeField; }
            set { odemeField = value; RaisePropertyChanged("odeme"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal kalan
        {
            get { return kalanField; }
            set { kalanField = value; RaisePropertyChanged("kalan"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime vade
        {
            get { return vadeField; }
            set { vadeField = value; RaisePropertyChanged("vade"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string dosya_no
        {
            get { return dosya_noField; }
            set { dosya_noField = value; RaisePropertyChanged("dosya_no"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string tel
        {
            get { return telField; }
            set { telField = value; RaisePropertyChanged("tel"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string gsm
        {
            get { return gsmField; }
            set { gsmField = value; RaisePropertyChanged("gsm"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int kurum_id
        {
            get { return kurum_idField; }
            set { kurum_idField = value; RaisePropertyChanged("kurum_id"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int hasta_grup
        {
            get { return hasta_grupField; }
            set { hasta_grupField = value; RaisePropertyChanged("hasta_grup"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal toplam_borc
        {
            get { return toplam_borcField; }
            set { toplam_borcField = value; RaisePropertyChanged("toplam_borc"); }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_no = "satis_no";
            public const string tarih = "tarih";
            public const string kullanici = "kullanici";
            public const string hasta_id = "hasta_id";
            public const string hasta_adi = "hasta_adi";
            public const string islem_turu = "islem_turu";
            public const string tutar = "tutar";
            public const string odeme = "odeme";
            public const string kalan = "kalan";
            public const string vade = "vade";
            public const string dosya_no = "dosya_no";
            public const string tel = "tel";
            public const string gsm = "gsm";
            public const string kurum_id = "kurum_id";
            public const string hasta_grup = "hasta_grup";
            public const string toplam_borc = "toplam_borc";
        }
    }

    /// <summary>
    /// ralsarel_tmp_yesil_recete_rapor için
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tmp_yesil_recete_rapor_zorunlu : DataBaseTypes
    {
        private string sira_noField;
        private string kontrol_noField;
        private string recete_seri_ve_noField;
        private string hasta_adiField;
        private string tcknField;
        private string recete_tarihiField;
        private string dr_adi_diplomaField;
        private string yazilan_ilacField;
        private string yazan_miktarField;
        private string verilen_miktarField;
        private string e_rapor_no_tarihField;
        private string uyariField;
        private string protokol_noField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string sira_no
        {
            get { return sira_noField; }
            set { sira_noField = value; RaisePropertyChanged("sira_no"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string kontrol_no
        {
            get { return kontrol_noField; }
            set { kontrol_noField = value; RaisePropertyChanged("kontrol_no"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string recete_seri_ve_no
        {
            get { return recete_seri_ve_noField; }
            set { recete_seri_ve_noField = value; RaisePropertyChanged("recete_seri_ve_no"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get { return hasta_adiField; }
            set { hasta_adiField = value; RaisePropertyChanged("hasta_adi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get { return tcknField; }
            set { tcknField = value; RaisePropertyChanged("tckn"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string recete_tarihi
        {
            get { return recete_tarihiField; }
            set { recete_tarihiField = value; RaisePropertyChanged("recete_tarihi"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string dr_adi_diploma
        {
            get { return dr_adi_diplomaField; }
            set { dr_adi_diplomaField = value; RaisePropertyChanged("dr_adi_diploma"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string yazilan_ilac
        {
            get { return yazilan_ilacField; }
            set { yazilan_ilacField = value; RaisePropertyChanged("yazilan_ilac"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string yazan_miktar
        {
            get { return yazan_miktarField; }
            set { yazan_miktarField = value; RaisePropertyChanged("yazan_miktar"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string verilen_miktar
        {
            get { return verilen_miktarField; }
            set { verilen_miktarField = value; RaisePropertyChanged("verilen_miktar"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string e_rapor_no_tarih
        {
            get { return e_rapor_no_tarihField; }
            set { e_rapor_no_tarihField = value; RaisePropertyChanged("e_rapor_no_tarih"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string uyari
        {
            get { return uyariField; }
            set { uyariField = value; RaisePropertyChanged("uyari"); }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string protokol_no
        {
            get { return protokol_noField; }
            set { protokol_noField = value; RaisePropertyChanged("protokol_no"); }
        }

        public class ColumnNames
        {
            public const string sira_no = "sira_no";
            public const string kontrol_no = "kontrol_no";
            public const string recete_seri_ve_no = "recete_seri_ve_no";
            public const string hasta_adi = "hasta_adi";
            public const string tckn = "tckn";
            public const string recete_tarihi = "recete_tarihi";
            public const string dr_adi_diploma = "dr_adi_diploma";
            public const string yazilan_ilac = "yazilan_ilac";
            public const string yazan_miktar = "yazan_miktar";
            public const string verilen_miktar = "verilen_miktar";
            public const string e_rapor_no_tarih = "e_rapor_no_tarih";
            public const string uyari = "uyari";
            public const string protokol_no = "protokol_no";
        }
    }
    #endregion
}
