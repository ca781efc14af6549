namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tmp_kasa_dokum : DataBaseTypes {
        
        private System.DateTime islem_tarihiField;
        
        private string aciklamaField;
        
        private System.DateTime vade_tarihiField;
        
        private int islem_tipiField;
        
        private string odeme_tipiField;
        
        private decimal cikisField;
        
        private decimal girisField;
        
        private int idField;
        
        private int islem_idField;
        private int satis_fatura_idField;
        private string islem_noField;
        private int user_idField;
        private string islem_sahibiField;
        private decimal eczane_farkiField;
        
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
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                this.RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string odeme_tipi {
            get {
                return this.odeme_tipiField;
            }
            set {
                this.odeme_tipiField = value;
                this.RaisePropertyChanged("odeme_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal cikis {
            get {
                return this.cikisField;
            }
            set {
                this.cikisField = value;
                this.RaisePropertyChanged("cikis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal giris {
            get {
                return this.girisField;
            }
            set {
                this.girisField = value;
                this.RaisePropertyChanged("giris");
            }
        }
        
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
        public int islem_id {
            get {
                return this.islem_idField;
            }
            set {
                this.islem_idField = value;
                this.RaisePropertyChanged("islem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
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
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                this.RaisePropertyChanged("user_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_sahibi {
            get {
                return this.islem_sahibiField;
            }
            set {
                this.islem_sahibiField = value;
                this.RaisePropertyChanged("islem_sahibi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_farki {
            get {
                return this.eczane_farkiField;
            }
            set {
                this.eczane_farkiField = value;
                this.RaisePropertyChanged("eczane_farki");
            }
        }

        public class ColumnNames
        {
            public const string islem_tarihi = "islem_tarihi";
            public const string aciklama = "aciklama";
            public const string vade_tarihi = "vade_tarihi";
            public const string islem_tipi = "islem_tipi";
            public const string odeme_tipi = "odeme_tipi";
            public const string cikis = "cikis";
            public const string giris = "giris";
            public const string id = "id";
            public const string islem_id = "islem_id";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string islem_no = "islem_no";
            public const string user_id = "user_id";
            public const string islem_sahibi = "islem_sahibi";
        }
    }
}
