#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ralsarel_view_rpt_veresiye_rapor : DataBaseTypes {
        
        private long idField;
        
        private int hareket_idField;
        
        private int cari_idField;
        
        private string adiField;
        
        private string soyadiField;
        
        private decimal borcField;
        
        private System.DateTime tarihField;
        
        private decimal toplam_brut_fiyatField;
        
        private string urun_adiField;
        
        private int verilen_adetField;
        
        private decimal brut_birim_tutarField;
        
        private decimal net_birim_tutarField;
        
        private int satis_fatura_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hareket_id {
            get {
                return this.hareket_idField;
            }
            set {
                this.hareket_idField = value;
                RaisePropertyChanged("hareket_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
                RaisePropertyChanged("adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyadi {
            get {
                return this.soyadiField;
            }
            set {
                this.soyadiField = value;
                RaisePropertyChanged("soyadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc {
            get {
                return this.borcField;
            }
            set {
                this.borcField = value;
                RaisePropertyChanged("borc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_adet {
            get {
                return this.verilen_adetField;
            }
            set {
                this.verilen_adetField = value;
                RaisePropertyChanged("verilen_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal brut_birim_tutar {
            get {
                return this.brut_birim_tutarField;
            }
            set {
                this.brut_birim_tutarField = value;
                RaisePropertyChanged("brut_birim_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_birim_tutar {
            get {
                return this.net_birim_tutarField;
            }
            set {
                this.net_birim_tutarField = value;
                RaisePropertyChanged("net_birim_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }

        public class ColumnNames {
            public const string id = "id";
            public const string hareket_id = "hareket_id";
            public const string cari_id = "cari_id";
            public const string adi = "adi";
            public const string soyadi = "soyadi";
            public const string borc = "borc";
            public const string tarih = "tarih";
            public const string toplam_brut_fiyat = "toplam_brut_fiyat";
            public const string urun_adi = "urun_adi";
            public const string verilen_adet = "verilen_adet";
            public const string brut_birim_tutar = "brut_birim_tutar";
            public const string net_birim_tutar = "net_birim_tutar";
            public const string satis_fatura_id = "satis_fatura_id";
        }
    }
}

#pragma warning restore 1591
