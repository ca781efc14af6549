namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tmp_giris_verisi : DataBaseTypes {
        private int emanet_sayisiField;

        private decimal veresiye_tutariField;

        private int raporu_bitecekField;

        private int ilaci_bitecekField;

        private int miadi_bitecekField;

        private int its_hatasiField;

        private int sepetteki_urun_sayisiField;

        private int sepet_dun_eklenen_sayisiField;

        private int sepet_eklenen_sayisiField;

        private int gelecek_fiyat_emanet_sayisiField;

        private decimal veresiye_gun_tutariField;

        private int dogum_gunu_hasta_sayisiField;

        private int es_barkod_toplam_urun_sayisiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_sayisi {
            get {
                return this.emanet_sayisiField;
            }
            set {
                this.emanet_sayisiField = value;
                this.RaisePropertyChanged("emanet_sayisi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal veresiye_tutari {
            get {
                return this.veresiye_tutariField;
            }
            set {
                this.veresiye_tutariField = value;
                this.RaisePropertyChanged("veresiye_tutari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int raporu_bitecek {
            get {
                return this.raporu_bitecekField;
            }
            set {
                this.raporu_bitecekField = value;
                this.RaisePropertyChanged("raporu_bitecek");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilaci_bitecek {
            get {
                return this.ilaci_bitecekField;
            }
            set {
                this.ilaci_bitecekField = value;
                this.RaisePropertyChanged("ilaci_bitecek");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int miadi_bitecek {
            get {
                return this.miadi_bitecekField;
            }
            set {
                this.miadi_bitecekField = value;
                this.RaisePropertyChanged("miadi_bitecek");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int its_hatasi {
            get {
                return this.its_hatasiField;
            }
            set {
                this.its_hatasiField = value;
                this.RaisePropertyChanged("its_hatasi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sepetteki_urun_sayisi {
            get {
                return this.sepetteki_urun_sayisiField;
            }
            set {
                this.sepetteki_urun_sayisiField = value;
                this.RaisePropertyChanged("sepetteki_urun_sayisi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sepet_dun_eklenen_sayisi {
            get {
                return this.sepet_dun_eklenen_sayisiField;
            }
            set {
                this.sepet_dun_eklenen_sayisiField = value;
                this.RaisePropertyChanged("sepet_dun_eklenen_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sepet_eklenen_sayisi {
            get {
                return this.sepet_eklenen_sayisiField;
            }
            set {
                this.sepet_eklenen_sayisiField = value;
                this.RaisePropertyChanged("sepet_eklenen_sayisi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gelecek_fiyat_emanet_sayisi {
            get {
                return this.gelecek_fiyat_emanet_sayisiField;
            }
            set {
                this.gelecek_fiyat_emanet_sayisiField = value;
                this.RaisePropertyChanged("gelecek_fiyat_emanet_sayisi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal veresiye_gun_tutari {
            get {
                return this.veresiye_gun_tutariField;
            }
            set {
                this.veresiye_gun_tutariField = value;
                this.RaisePropertyChanged("veresiye_gun_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int dogum_gunu_hasta_sayisi {
            get {
                return this.dogum_gunu_hasta_sayisiField;
            }
            set {
                this.dogum_gunu_hasta_sayisiField = value;
                this.RaisePropertyChanged("dogum_gunu_hasta_sayisi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int es_barkod_toplam_urun_sayisi {
            get {
                return this.es_barkod_toplam_urun_sayisiField;
            }
            set {
                this.es_barkod_toplam_urun_sayisiField = value;
                this.RaisePropertyChanged("es_barkod_toplam_urun_sayisi");
            }
        }

        public class ColumnNames {
            public const string emanet_sayisi = "emanet_sayisi";
            public const string veresiye_tutari = "veresiye_tutari";
            public const string raporu_bitecek = "raporu_bitecek";
            public const string ilaci_bitecek = "ilaci_bitecek";
            public const string miadi_bitecek = "miadi_bitecek";
            public const string its_hatasi = "its_hatasi";
            public const string sepetteki_urun_sayisi = "sepetteki_urun_sayisi";
            public const string sepet_dun_eklenen_sayisi = "sepet_dun_eklenen_sayisi";
            public const string sepet_eklenen_sayisi = "sepet_eklenen_sayisi";
            public const string gelecek_fiyat_emanet_sayisi = "gelecek_fiyat_emanet_sayisi";
            public const string veresiye_gun_tutari = "veresiye_gun_tutari";
            public const string dogum_gunu_hasta_sayisi = "dogum_gunu_hasta_sayisi";
            public const string es_barkod_toplam_urun_sayisi = "es_barkod_toplam_urun_sayisi";
        }
    }
}
