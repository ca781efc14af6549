namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_stt_kur : DataBaseTypes {
        
        private int idField;

        private int kur_tipiField;

        private System.DateTime kur_tarihField;

        private decimal kur_tutarField;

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
        public int kur_tipi {
            get {
                return this.kur_tipiField;
            }
            set {
                this.kur_tipiField = value;
                RaisePropertyChanged("kur_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kur_tarih {
            get {
                return this.kur_tarihField;
            }
            set {
                this.kur_tarihField = value;
                RaisePropertyChanged("kur_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kur_tutar {
            get {
                return this.kur_tutarField;
            }
            set {
                this.kur_tutarField = value;
                RaisePropertyChanged("kur_tutar");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string kur_tipi = "kur_tipi";
            public const string kur_tarih = "kur_tarih";
            public const string kur_tutar = "kur_tutar";
        }
    }
}
