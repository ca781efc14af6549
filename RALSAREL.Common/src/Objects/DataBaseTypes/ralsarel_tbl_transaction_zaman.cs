namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_transaction_zaman : DataBaseTypes {
        
        private int idField;
        
        private string transaction_isimField;
        
        private int transaction_sayiField;

        private int transaction_sureField;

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
        public string transaction_isim {
            get {
                return this.transaction_isimField;
            }
            set {
                this.transaction_isimField = value;
                RaisePropertyChanged("transaction_isim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int transaction_sayi {
            get {
                return this.transaction_sayiField;
            }
            set {
                this.transaction_sayiField = value;
                RaisePropertyChanged("transaction_sayi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int transaction_sure {
            get {
                return this.transaction_sureField;
            }
            set {
                this.transaction_sureField = value;
                RaisePropertyChanged("transaction_sure");
            }
        }

        public class ColumnNames {

            public const string id = "id";
            public const string transaction_isim = "transaction_isim";
            public const string transaction_sayi = "transaction_sayi";
            public const string transaction_sure = "transaction_sure";
        }
    }
}
