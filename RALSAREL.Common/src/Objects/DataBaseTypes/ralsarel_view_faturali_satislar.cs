namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_faturali_satislar : DataBaseTypes {
        
        private string fatura_baslikField;
        
        private string fatura_noField;
        
        private System.DateTime fatura_tarihiField;
        
        private string vergi_dairesiField;
        
        private string vergi_noField;
        
        private string adresField;
        
        private int cari_idField;
        
        private decimal tutarField;
        
        private int fatura_turuField;
        
        private int islem_noField;
        
        private string aciklamaField;
        
        private decimal kdv_tutarField;
        
        private int kurum_tipiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_baslik {
            get {
                return this.fatura_baslikField;
            }
            set {
                this.fatura_baslikField = value;
                this.RaisePropertyChanged("fatura_baslik");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no {
            get {
                return this.fatura_noField;
            }
            set {
                this.fatura_noField = value;
                this.RaisePropertyChanged("fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarihi {
            get {
                return this.fatura_tarihiField;
            }
            set {
                this.fatura_tarihiField = value;
                this.RaisePropertyChanged("fatura_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_dairesi {
            get {
                return this.vergi_dairesiField;
            }
            set {
                this.vergi_dairesiField = value;
                this.RaisePropertyChanged("vergi_dairesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_no {
            get {
                return this.vergi_noField;
            }
            set {
                this.vergi_noField = value;
                this.RaisePropertyChanged("vergi_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
                this.RaisePropertyChanged("adres");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                this.RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_turu {
            get {
                return this.fatura_turuField;
            }
            set {
                this.fatura_turuField = value;
                this.RaisePropertyChanged("fatura_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar {
            get {
                return this.kdv_tutarField;
            }
            set {
                this.kdv_tutarField = value;
                this.RaisePropertyChanged("kdv_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_tipi {
            get {
                return this.kurum_tipiField;
            }
            set {
                this.kurum_tipiField = value;
                this.RaisePropertyChanged("kurum_tipi");
            }
        }
        
        
        /// <summary>
        /// Used for type-safe references to data contract columns by Name
        /// </summary>
        public class ColumnNames {
            public const string fatura_baslik = "fatura_baslik";
            public const string fatura_no = "fatura_no";
            public const string fatura_tarihi = "fatura_tarihi";
            public const string vergi_dairesi = "vergi_dairesi";
            public const string vergi_no = "vergi_no";
            public const string adres = "adres";
            public const string cari_id = "cari_id";
            public const string tutar = "tutar";
            public const string fatura_turu = "fatura_turu";
            public const string islem_no = "islem_no";
            public const string aciklama = "aciklama";
            public const string kdv_tutar = "kdv_tutar";
            public const string kurum_tipi = "kurum_tipi";
        }
    }
}
