namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_hesaplar : DataBaseTypes {
        
        private int idField;

        private int bankaidField;

        private string ibanField;

        private string hesapnoField;

        private string subeField;

        private bool posvarmiField;

        private int kacgunsonraField;

        private decimal komisyonField;

        private string hesap_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bankaid {
            get {
                return this.bankaidField;
            }
            set {
                this.bankaidField = value;
                RaisePropertyChanged("bankaid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string iban {
            get {
                return this.ibanField;
            }
            set {
                this.ibanField = value;
                RaisePropertyChanged("iban");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hesapno {
            get {
                return this.hesapnoField;
            }
            set {
                this.hesapnoField = value;
                RaisePropertyChanged("hesapno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sube {
            get {
                return this.subeField;
            }
            set {
                this.subeField = value;
                RaisePropertyChanged("sube");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool posvarmi {
            get {
                return this.posvarmiField;
            }
            set {
                this.posvarmiField = value;
                RaisePropertyChanged("posvarmi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kacgunsonra {
            get {
                return this.kacgunsonraField;
            }
            set {
                this.kacgunsonraField = value;
                RaisePropertyChanged("kacgunsonra");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal komisyon {
            get {
                return this.komisyonField;
            }
            set {
                this.komisyonField = value;
                RaisePropertyChanged("komisyon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hesap_adi {
            get {
                return this.hesap_adiField;
            }
            set {
                this.hesap_adiField = value;
                RaisePropertyChanged("hesap_adi");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string bankaid = "bankaid";
            public const string iban = "iban";
            public const string hesapno = "hesapno";
            public const string sube = "sube";
            public const string posvarmi = "posvarmi";
            public const string kacgunsonra = "kacgunsonra";
            public const string komisyon = "komisyon";
            public const string hesap_adi = "hesap_adi";
        }
    }
}
