#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_sutun_bilgi : DataBaseTypes {
        
        private int idField;
        
        private int kullanici_idField;
        
        private string view_nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id {
            get {
                return this.kullanici_idField;
            }
            set {
                this.kullanici_idField = value;
                this.RaisePropertyChanged("kullanici_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string view_name {
            get {
                return this.view_nameField;
            }
            set {
                this.view_nameField = value;
                this.RaisePropertyChanged("view_name");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string kullanici_id = "kullanici_id";
            public const string view_name = "view_name";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_medula_qr : DataBaseTypes
    {
        
        private int idField;
        
        private string global_ticaret_numarasiField;
        
        private System.DateTime miadField;
        
        private string parti_numarasiField;
        
        private string seri_numarasiField;
        
        private string  recete_noField;
        
        private string qr_notField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi {
            get {
                return this.global_ticaret_numarasiField;
            }
            set {
                this.global_ticaret_numarasiField = value;
                this.RaisePropertyChanged("global_ticaret_numarasi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad {
            get {
                return this.miadField;
            }
            set {
                this.miadField = value;
                this.RaisePropertyChanged("miad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi {
            get {
                return this.parti_numarasiField;
            }
            set {
                this.parti_numarasiField = value;
                this.RaisePropertyChanged("parti_numarasi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi {
            get {
                return this.seri_numarasiField;
            }
            set {
                this.seri_numarasiField = value;
                this.RaisePropertyChanged("seri_numarasi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string  recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                this.RaisePropertyChanged("recete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qr_not {
            get {
                return this.qr_notField;
            }
            set {
                this.qr_notField = value;
                this.RaisePropertyChanged("qr_not");
            }
        }
        
        public class ColumnNames
        {
            public const string id = "id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string recete_no = "recete_no";
            public const string qr_not = "qr_not";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kredi_kartlari : DataBaseTypes
    {
        
        private int idField;
        
        private int bankaidField;
        
        private string kartadiField;
        
        private int hesapkesimiField;
        
        private int sonodemeField;
        
        private decimal kart_limitField;
        
        private decimal uyari_limitiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bankaid {
            get {
                return this.bankaidField;
            }
            set {
                this.bankaidField = value;
                this.RaisePropertyChanged("bankaid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kartadi {
            get {
                return this.kartadiField;
            }
            set {
                this.kartadiField = value;
                this.RaisePropertyChanged("kartadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hesapkesimi {
            get {
                return this.hesapkesimiField;
            }
            set {
                this.hesapkesimiField = value;
                this.RaisePropertyChanged("hesapkesimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sonodeme {
            get {
                return this.sonodemeField;
            }
            set {
                this.sonodemeField = value;
                this.RaisePropertyChanged("sonodeme");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kart_limit {
            get {
                return this.kart_limitField;
            }
            set {
                this.kart_limitField = value;
                this.RaisePropertyChanged("kart_limit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal uyari_limiti {
            get {
                return this.uyari_limitiField;
            }
            set {
                this.uyari_limitiField = value;
                this.RaisePropertyChanged("uyari_limiti");
            }
        }
        
        public class ColumnNames
        {
            public const string id = "id";
            public const string bankaid = "bankaid";
            public const string kartadi = "kartadi";
            public const string hesapkesimi = "hesapkesimi";
            public const string sonodeme = "sonodeme";
            public const string kart_limit = "kart_limit";
            public const string uyari_limiti = "uyari_limiti";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_yetkilendirme_fonksiyon : DataBaseTypes {
        
        private int idField;
        
        private string kasaField;
        
        private string emanetField;
        
        private string veritabaniField;
        
        private string yetkilendirmeField;
        
        private string yazilim_ayarlariField;
        
        private string yazici_dokuman_tasarimiField;
        
        private string ana_sayimField;
        
        private string kofreField;
        
        private string kampanyaField;
        
        private string musteri_gruplariField;
        
        private string urun_gruplariField;
        
        private string borc_alacakField;
        
        private string smsField;
        
        private string stok_sayim_kapatmaField;
        
        private string sayim_urun_girisiField;
        
        private string genel_gider_faturaField;
        
        private string urun_kartiField;
        
        private string hasta_kartiField;
        
        private string takas_mutabakatField;
        
        private string takasField;
        
        private string medula_toplu_aktarimField;
        
        private string alisField;
        
        private string satisField;
        
        private int user_typeField;
        
        private string cari_hareketlerField;
        
        private string sepetimField;
        
        private string ozel_menuField;
        
        private string stok_duzenlemeField;
        
        private string kasa_karlilikField;
        
        private string medula_receteField;
        
        private string satis_iadeField;
        
        private string kasa_raporuField;
        
        private string provizyonlarField;
        
        private string personel_yonetimiField;
        
        private string cari_kartlarField;
        
        private string satis_listesiField;
        
        private string gecmis_tarihli_satis_islemiField;
        
        private string raporlarField;
        
        private string veresiyeField;
        
        private string satis_iskontoField;
        
        private string efatura_earsiv_islemleriField;
        
        private string kullanici_hareketleriField;
        
        private string birim_maliyetField;
        
        private string genel_eczane_raporuField;
        
        private string recete_listesiField;
        
        private string hasta_karti_disari_aktarField;
        
        private string hasta_veresiye_ve_emanet_secenekleriField;
        
        private string geri_alField;
        
        private string banka_kartlariField;
        
        private string its_manuel_islemlerField;
        
        private string medula_recete_liste_filtreField;

        private string eczacipos_islemleriField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kasa {
            get {
                return this.kasaField;
            }
            set {
                this.kasaField = value;
                this.RaisePropertyChanged("kasa");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emanet {
            get {
                return this.emanetField;
            }
            set {
                this.emanetField = value;
                this.RaisePropertyChanged("emanet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string veritabani {
            get {
                return this.veritabaniField;
            }
            set {
                this.veritabaniField = value;
                this.RaisePropertyChanged("veritabani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yetkilendirme {
            get {
                return this.yetkilendirmeField;
            }
            set {
                this.yetkilendirmeField = value;
                this.RaisePropertyChanged("yetkilendirme");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yazilim_ayarlari {
            get {
                return this.yazilim_ayarlariField;
            }
            set {
                this.yazilim_ayarlariField = value;
                this.RaisePropertyChanged("yazilim_ayarlari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yazici_dokuman_tasarimi {
            get {
                return this.yazici_dokuman_tasarimiField;
            }
            set {
                this.yazici_dokuman_tasarimiField = value;
                this.RaisePropertyChanged("yazici_dokuman_tasarimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ana_sayim {
            get {
                return this.ana_sayimField;
            }
            set {
                this.ana_sayimField = value;
                this.RaisePropertyChanged("ana_sayim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kofre {
            get {
                return this.kofreField;
            }
            set {
                this.kofreField = value;
                this.RaisePropertyChanged("kofre");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kampanya {
            get {
                return this.kampanyaField;
            }
            set {
                this.kampanyaField = value;
                this.RaisePropertyChanged("kampanya");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string musteri_gruplari {
            get {
                return this.musteri_gruplariField;
            }
            set {
                this.musteri_gruplariField = value;
                this.RaisePropertyChanged("musteri_gruplari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_gruplari {
            get {
                return this.urun_gruplariField;
            }
            set {
                this.urun_gruplariField = value;
                this.RaisePropertyChanged("urun_gruplari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string borc_alacak {
            get {
                return this.borc_alacakField;
            }
            set {
                this.borc_alacakField = value;
                this.RaisePropertyChanged("borc_alacak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sms {
            get {
                return this.smsField;
            }
            set {
                this.smsField = value;
                this.RaisePropertyChanged("sms");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stok_sayim_kapatma {
            get {
                return this.stok_sayim_kapatmaField;
            }
            set {
                this.stok_sayim_kapatmaField = value;
                this.RaisePropertyChanged("stok_sayim_kapatma");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sayim_urun_girisi {
            get {
                return this.sayim_urun_girisiField;
            }
            set {
                this.sayim_urun_girisiField = value;
                this.RaisePropertyChanged("sayim_urun_girisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string genel_gider_fatura {
            get {
                return this.genel_gider_faturaField;
            }
            set {
                this.genel_gider_faturaField = value;
                this.RaisePropertyChanged("genel_gider_fatura");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_karti {
            get {
                return this.urun_kartiField;
            }
            set {
                this.urun_kartiField = value;
                this.RaisePropertyChanged("urun_karti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_karti {
            get {
                return this.hasta_kartiField;
            }
            set {
                this.hasta_kartiField = value;
                this.RaisePropertyChanged("hasta_karti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takas_mutabakat {
            get {
                return this.takas_mutabakatField;
            }
            set {
                this.takas_mutabakatField = value;
                this.RaisePropertyChanged("takas_mutabakat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takas {
            get {
                return this.takasField;
            }
            set {
                this.takasField = value;
                this.RaisePropertyChanged("takas");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_toplu_aktarim {
            get {
                return this.medula_toplu_aktarimField;
            }
            set {
                this.medula_toplu_aktarimField = value;
                this.RaisePropertyChanged("medula_toplu_aktarim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alis {
            get {
                return this.alisField;
            }
            set {
                this.alisField = value;
                this.RaisePropertyChanged("alis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis {
            get {
                return this.satisField;
            }
            set {
                this.satisField = value;
                this.RaisePropertyChanged("satis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_type {
            get {
                return this.user_typeField;
            }
            set {
                this.user_typeField = value;
                this.RaisePropertyChanged("user_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_hareketler {
            get {
                return this.cari_hareketlerField;
            }
            set {
                this.cari_hareketlerField = value;
                this.RaisePropertyChanged("cari_hareketler");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sepetim {
            get {
                return this.sepetimField;
            }
            set {
                this.sepetimField = value;
                this.RaisePropertyChanged("sepetim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ozel_menu {
            get {
                return this.ozel_menuField;
            }
            set {
                this.ozel_menuField = value;
                this.RaisePropertyChanged("ozel_menu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stok_duzenleme {
            get {
                return this.stok_duzenlemeField;
            }
            set {
                this.stok_duzenlemeField = value;
                this.RaisePropertyChanged("stok_duzenleme");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kasa_karlilik {
            get {
                return this.kasa_karlilikField;
            }
            set {
                this.kasa_karlilikField = value;
                this.RaisePropertyChanged("kasa_karlilik");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_recete {
            get {
                return this.medula_receteField;
            }
            set {
                this.medula_receteField = value;
                this.RaisePropertyChanged("medula_recete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_iade {
            get {
                return this.satis_iadeField;
            }
            set {
                this.satis_iadeField = value;
                this.RaisePropertyChanged("satis_iade");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kasa_raporu {
            get {
                return this.kasa_raporuField;
            }
            set {
                this.kasa_raporuField = value;
                this.RaisePropertyChanged("kasa_raporu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string provizyonlar {
            get {
                return this.provizyonlarField;
            }
            set {
                this.provizyonlarField = value;
                this.RaisePropertyChanged("provizyonlar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string personel_yonetimi {
            get {
                return this.personel_yonetimiField;
            }
            set {
                this.personel_yonetimiField = value;
                this.RaisePropertyChanged("personel_yonetimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_kartlar {
            get {
                return this.cari_kartlarField;
            }
            set {
                this.cari_kartlarField = value;
                this.RaisePropertyChanged("cari_kartlar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_listesi {
            get {
                return this.satis_listesiField;
            }
            set {
                this.satis_listesiField = value;
                this.RaisePropertyChanged("satis_listesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gecmis_tarihli_satis_islemi {
            get {
                return this.gecmis_tarihli_satis_islemiField;
            }
            set {
                this.gecmis_tarihli_satis_islemiField = value;
                this.RaisePropertyChanged("gecmis_tarihli_satis_islemi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string raporlar {
            get {
                return this.raporlarField;
            }
            set {
                this.raporlarField = value;
                this.RaisePropertyChanged("raporlar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string veresiye {
            get {
                return this.veresiyeField;
            }
            set {
                this.veresiyeField = value;
                this.RaisePropertyChanged("veresiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_iskonto {
            get {
                return this.satis_iskontoField;
            }
            set {
                this.satis_iskontoField = value;
                this.RaisePropertyChanged("satis_iskonto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string efatura_earsiv_islemleri {
            get {
                return this.efatura_earsiv_islemleriField;
            }
            set {
                this.efatura_earsiv_islemleriField = value;
                this.RaisePropertyChanged("efatura_earsiv_islemleri");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_hareketleri {
            get {
                return this.kullanici_hareketleriField;
            }
            set {
                this.kullanici_hareketleriField = value;
                this.RaisePropertyChanged("kullanici_hareketleri");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string birim_maliyet {
            get {
                return this.birim_maliyetField;
            }
            set {
                this.birim_maliyetField = value;
                this.RaisePropertyChanged("birim_maliyet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string genel_eczane_raporu {
            get {
                return this.genel_eczane_raporuField;
            }
            set {
                this.genel_eczane_raporuField = value;
                this.RaisePropertyChanged("genel_eczane_raporu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_listesi {
            get {
                return this.recete_listesiField;
            }
            set {
                this.recete_listesiField = value;
                this.RaisePropertyChanged("recete_listesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_karti_disari_aktar {
            get {
                return this.hasta_karti_disari_aktarField;
            }
            set {
                this.hasta_karti_disari_aktarField = value;
                this.RaisePropertyChanged("hasta_karti_disari_aktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_veresiye_ve_emanet_secenekleri {
            get {
                return this.hasta_veresiye_ve_emanet_secenekleriField;
            }
            set {
                this.hasta_veresiye_ve_emanet_secenekleriField = value;
                this.RaisePropertyChanged("hasta_veresiye_ve_emanet_secenekleri");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string geri_al {
            get {
                return this.geri_alField;
            }
            set {
                this.geri_alField = value;
                this.RaisePropertyChanged("geri_al");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_recete_liste_filtre {
            get {
                return this.medula_recete_liste_filtreField;
            }
            set {
                this.medula_recete_liste_filtreField = value;
                this.RaisePropertyChanged("medula_recete_liste_filtre");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string banka_kartlari
        {
            get
            {
                return this.banka_kartlariField;
            }
            set
            {
                this.banka_kartlariField = value;
                this.RaisePropertyChanged("banka_kartlari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string its_manuel_islemler
        {
            get
            {
                return this.its_manuel_islemlerField;
            }
            set
            {
                this.its_manuel_islemlerField = value;
                this.RaisePropertyChanged("its_manuel_islemler");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eczacipos_islemleri
        {
            get
            {
                return this.eczacipos_islemleriField;
            }
            set
            {
                this.eczacipos_islemleriField = value;
                this.RaisePropertyChanged("eczacipos_islemleri");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string kasa = "kasa";
            public const string emanet = "emanet";
            public const string veritabani = "veritabani";
            public const string yetkilendirme = "yetkilendirme";
            public const string yazilim_ayarlari = "yazilim_ayarlari";
            public const string yazici_dokuman_tasarimi = "yazici_dokuman_tasarimi";
            public const string ana_sayim = "ana_sayim";
            public const string kofre = "kofre";
            public const string kampanya = "kampanya";
            public const string musteri_gruplari = "musteri_gruplari";
            public const string urun_gruplari = "urun_gruplari";
            public const string borc_alacak = "borc_alacak";
            public const string sms = "sms";
            public const string stok_sayim_kapatma = "stok_sayim_kapatma";
            public const string sayim_urun_girisi = "sayim_urun_girisi";
            public const string genel_gider_fatura = "genel_gider_fatura";
            public const string urun_karti = "urun_karti";
            public const string hasta_karti = "hasta_karti";
            public const string takas_mutabakat = "takas_mutabakat";
            public const string takas = "takas";
            public const string medula_toplu_aktarim = "medula_toplu_aktarim";
            public const string alis = "alis";
            public const string satis = "satis";
            public const string user_type = "user_type";
            public const string cari_hareketler = "cari_hareketler";
            public const string sepetim = "sepetim";
            public const string ozel_menu = "ozel_menu";
            public const string stok_duzenleme = "stok_duzenleme";
            public const string kasa_karlilik = "kasa_karlilik";
            public const string medula_recete = "medula_recete";
            public const string satis_iade = "satis_iade";
            public const string kasa_raporu = "kasa_raporu";
            public const string provizyonlar = "provizyonlar";
            public const string personel_yonetimi = "personel_yonetimi";
            public const string cari_kartlar = "cari_kartlar";
            public const string satis_listesi = "satis_listesi";
            public const string gecmis_tarihli_satis_islemi = "gecmis_tarihli_satis_islemi";
            public const string raporlar = "raporlar";
            public const string veresiye = "veresiye";
            public const string satis_iskonto = "satis_iskonto";
            public const string efatura_earsiv_islemleri = "efatura_earsiv_islemleri";
            public const string kullanici_hareketleri = "kullanici_hareketleri";
            public const string birim_maliyet = "birim_maliyet";
            public const string genel_eczane_raporu = "genel_eczane_raporu";
            public const string recete_listesi = "recete_listesi";
            public const string hasta_karti_disari_aktar = "hasta_karti_disari_aktar";
            public const string hasta_veresiye_ve_emanet_secenekleri = "hasta_veresiye_ve_emanet_secenekleri";
            public const string geri_al = "geri_al";
            public const string banka_kartlari = "banka_kartlari";
            public const string its_manuel_islemler = "its_manuel_islemler";
            public const string medula_recete_liste_filtre = "medula_recete_liste_filtre";
            public const string eczacipos_islemleri = "eczacipos_islemleri";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kofre_urun : DataBaseTypes {
        
        private int kofre_idField;
        
        private int urun_idField;
        
        private int urun_adetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kofre_id {
            get {
                return this.kofre_idField;
            }
            set {
                this.kofre_idField = value;
                this.RaisePropertyChanged("kofre_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_adet {
            get {
                return this.urun_adetField;
            }
            set {
                this.urun_adetField = value;
                this.RaisePropertyChanged("urun_adet");
            }
        }
        public class ColumnNames
        {
            public const string kofre_id = "kofre_id";
            public const string urun_id = "urun_id";
            public const string urun_adet = "urun_adet";
        }
    }
}

#pragma warning restore 1591
