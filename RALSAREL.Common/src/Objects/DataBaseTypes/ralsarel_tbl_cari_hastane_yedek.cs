namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_cari_hastane_yedek : DataBaseTypes {
        
        private int idField;
        
        private string hastanenoField;
        
        private string hastaneadiField;
        
        private int basamakField;
        
        private bool ozelhastaneField;
        
        private string adres1Field;
        
        private string tel1Field;
        
        private string tel2Field;
        
        private string vergi_dairesi_adiField;
        
        private string vergi_noField;
        
        private string ilField;
        
        private string muhasebekoduField;
        
        private string ilgilikisiField;
        
        private string ilgilitelField;
        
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
        public string hastaneno {
            get {
                return this.hastanenoField;
            }
            set {
                this.hastanenoField = value;
                this.RaisePropertyChanged("hastaneno");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastaneadi {
            get {
                return this.hastaneadiField;
            }
            set {
                this.hastaneadiField = value;
                this.RaisePropertyChanged("hastaneadi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int basamak {
            get {
                return this.basamakField;
            }
            set {
                this.basamakField = value;
                this.RaisePropertyChanged("basamak");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ozelhastane {
            get {
                return this.ozelhastaneField;
            }
            set {
                this.ozelhastaneField = value;
                this.RaisePropertyChanged("ozelhastane");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres1 {
            get {
                return this.adres1Field;
            }
            set {
                this.adres1Field = value;
                this.RaisePropertyChanged("adres1");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
                this.RaisePropertyChanged("tel1");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel2 {
            get {
                return this.tel2Field;
            }
            set {
                this.tel2Field = value;
                this.RaisePropertyChanged("tel2");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_dairesi_adi {
            get {
                return this.vergi_dairesi_adiField;
            }
            set {
                this.vergi_dairesi_adiField = value;
                this.RaisePropertyChanged("vergi_dairesi_adi");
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
        public string il {
            get {
                return this.ilField;
            }
            set {
                this.ilField = value;
                this.RaisePropertyChanged("il");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string muhasebekodu {
            get {
                return this.muhasebekoduField;
            }
            set {
                this.muhasebekoduField = value;
                this.RaisePropertyChanged("muhasebekodu");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgilikisi {
            get {
                return this.ilgilikisiField;
            }
            set {
                this.ilgilikisiField = value;
                this.RaisePropertyChanged("ilgilikisi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgilitel {
            get {
                return this.ilgilitelField;
            }
            set {
                this.ilgilitelField = value;
                this.RaisePropertyChanged("ilgilitel");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string hastaneno = "hastaneno";
            public const string hastaneadi = "hastaneadi";
            public const string basamak = "basamak";
            public const string ozelhastane = "ozelhastane";
            public const string adres1 = "adres1";
            public const string tel1 = "tel1";
            public const string tel2 = "tel2";
            public const string vergi_dairesi_adi = "vergi_dairesi_adi";
            public const string vergi_no = "vergi_no";
            public const string il = "il";
            public const string muhasebekodu = "muhasebekodu";
            public const string ilgilikisi = "ilgilikisi";
            public const string ilgilitel = "ilgilitel";
        }
    }
}
