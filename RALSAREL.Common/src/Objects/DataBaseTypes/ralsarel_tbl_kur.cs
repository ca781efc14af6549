namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kur : DataBaseTypes {
        
        private string kur_sembolField;
        
        private string kur_adiField;
        
        private System.DateTime tarihField;

        private decimal kur_degerField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kur_sembol {
            get {
                return this.kur_sembolField;
            }
            set {
                this.kur_sembolField = value;
                RaisePropertyChanged("kur_sembol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kur_adi {
            get {
                return this.kur_adiField;
            }
            set {
                this.kur_adiField = value;
                RaisePropertyChanged("kur_adi");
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
        public decimal kur_deger {
            get {
                return this.kur_degerField;
            }
            set {
                this.kur_degerField = value;
                RaisePropertyChanged("kur_deger");
            }
        }

        public class ColumnNames {

            public const string kur_sembol = "kur_sembol";
            public const string kur_adi = "kur_adi";
            public const string tarih = "tarih";
            public const string kur_deger = "kur_deger";
        }
    }
}
