#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_medula_kontrol : DataBaseTypes {
        
        private int hasta_idField;

        private string tcknField;

        private string adiField;
        
        private string soyadiField;
        
        private System.DateTime ilac_alim_tarihiField;
        
        private System.DateTime recete_tarihiField;
        
        private System.DateTime islem_tarihiField;
        
        private string erecete_noField;
        
        private string islem_noField;
        
        private string medula_fatura_tipiField;
        
        private string recete_turuField;
        
        private int urun_idField;
        
        private string urun_adiField;
        
        private bool sut_uyari_varmiField;
        
        private string sut_uyariField;
        
        private bool urun_uyari_varmiField;
        
        private string urun_uyariField;
        
        private int recete_idField;
        
        private bool sonlandirilmisField;
        
        private bool kontrol_edildiField;
        
        private bool medula_notu_varField;
        
        private string doktorField;
        
        private string atanan_kullaniciField;
        
        private string recete_notuField;
        
        private bool not_kontrol_edildiField;
        
        private bool karekod_bildirimi_zorunluField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                this.RaisePropertyChanged("tckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
                this.RaisePropertyChanged("adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyadi {
            get {
                return this.soyadiField;
            }
            set {
                this.soyadiField = value;
                this.RaisePropertyChanged("soyadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_alim_tarihi {
            get {
                return this.ilac_alim_tarihiField;
            }
            set {
                this.ilac_alim_tarihiField = value;
                this.RaisePropertyChanged("ilac_alim_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                this.RaisePropertyChanged("recete_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                this.RaisePropertyChanged("erecete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_fatura_tipi {
            get {
                return this.medula_fatura_tipiField;
            }
            set {
                this.medula_fatura_tipiField = value;
                this.RaisePropertyChanged("medula_fatura_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu {
            get {
                return this.recete_turuField;
            }
            set {
                this.recete_turuField = value;
                this.RaisePropertyChanged("recete_turu");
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
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool sut_uyari_varmi {
            get {
                return this.sut_uyari_varmiField;
            }
            set {
                this.sut_uyari_varmiField = value;
                this.RaisePropertyChanged("sut_uyari_varmi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sut_uyari {
            get {
                return this.sut_uyariField;
            }
            set {
                this.sut_uyariField = value;
                this.RaisePropertyChanged("sut_uyari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool urun_uyari_varmi {
            get {
                return this.urun_uyari_varmiField;
            }
            set {
                this.urun_uyari_varmiField = value;
                this.RaisePropertyChanged("urun_uyari_varmi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_uyari {
            get {
                return this.urun_uyariField;
            }
            set {
                this.urun_uyariField = value;
                this.RaisePropertyChanged("urun_uyari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_id {
            get {
                return this.recete_idField;
            }
            set {
                this.recete_idField = value;
                this.RaisePropertyChanged("recete_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool sonlandirilmis {
            get {
                return this.sonlandirilmisField;
            }
            set {
                this.sonlandirilmisField = value;
                this.RaisePropertyChanged("sonlandirilmis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kontrol_edildi {
            get {
                return this.kontrol_edildiField;
            }
            set {
                this.kontrol_edildiField = value;
                this.RaisePropertyChanged("kontrol_edildi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool medula_notu_var {
            get {
                return this.medula_notu_varField;
            }
            set {
                this.medula_notu_varField = value;
                this.RaisePropertyChanged("medula_notu_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor {
            get {
                return this.doktorField;
            }
            set {
                this.doktorField = value;
                this.RaisePropertyChanged("doktor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atanan_kullanici {
            get {
                return this.atanan_kullaniciField;
            }
            set {
                this.atanan_kullaniciField = value;
                this.RaisePropertyChanged("atanan_kullanici");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_notu {
            get {
                return this.recete_notuField;
            }
            set {
                this.recete_notuField = value;
                this.RaisePropertyChanged("recete_notu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool not_kontrol_edildi {
            get {
                return this.not_kontrol_edildiField;
            }
            set {
                this.not_kontrol_edildiField = value;
                this.RaisePropertyChanged("not_kontrol_edildi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool karekod_bildirimi_zorunlu {
            get {
                return this.karekod_bildirimi_zorunluField;
            }
            set {
                this.karekod_bildirimi_zorunluField = value;
                this.RaisePropertyChanged("karekod_bildirimi_zorunlu");
            }
        }

        public class ColumnNames {
            public const string hasta_id = "hasta_id";

            public const string tckn = "tckn";

            public const string adi = "adi";

            public const string soyadi = "soyadi";

            public const string ilac_alim_tarihi = "ilac_alim_tarihi";

            public const string recete_tarihi = "recete_tarihi";

            public const string islem_tarihi = "islem_tarihi";

            public const string erecete_no = "erecete_no";

            public const string islem_no = "islem_no";

            public const string medula_fatura_tipi = "medula_fatura_tipi";

            public const string recete_turu = "recete_turu";

            public const string urun_id = "urun_id";

            public const string urun_adi = "urun_adi";

            public const string sut_uyari_varmi = "sut_uyari_varmi";

            public const string sut_uyari = "sut_uyari";

            public const string urun_uyari_varmi = "urun_uyari_varmi";

            public const string urun_uyari = "urun_uyari";

            public const string recete_id = "recete_id";

            public const string sonlandirilmis = "sonlandirilmis";

            public const string kontrol_edildi = "kontrol_edildi";

            public const string medula_notu_var = "medula_notu_var";

            public const string doktor = "doktor";

            public const string atanan_kullanici = "atanan_kullanici";

            public const string recete_notu = "recete_notu";

            public const string not_kontrol_edildi = "not_kontrol_edildi";

            public const string karekod_bildirimi_zorunlu = "karekod_bildirimi_zorunlu";
        }

    }
}

#pragma warning restore 1591
