namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_transaction_logs : DataBaseTypes {
        
        private int idField;

        private string transaction_request_headerField;

        private string transaction_ismiField;

        private System.DateTime transaction_zamanField;

        private string transaction_requestField;

        private string transaction_responseField;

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
        public string transaction_request_header {
            get {
                return this.transaction_request_headerField;
            }
            set {
                this.transaction_request_headerField = value;
                RaisePropertyChanged("transaction_request_header");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transaction_ismi {
            get {
                return this.transaction_ismiField;
            }
            set {
                this.transaction_ismiField = value;
                RaisePropertyChanged("transaction_ismi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime transaction_zaman {
            get {
                return this.transaction_zamanField;
            }
            set {
                this.transaction_zamanField = value;
                RaisePropertyChanged("transaction_zaman");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transaction_request {
            get {
                return this.transaction_requestField;
            }
            set {
                this.transaction_requestField = value;
                RaisePropertyChanged("transaction_request");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transaction_response {
            get {
                return this.transaction_responseField;
            }
            set {
                this.transaction_responseField = value;
                RaisePropertyChanged("transaction_response");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string transaction_request_header = "transaction_request_header";
            public const string transaction_ismi = "transaction_ismi";
            public const string transaction_zaman = "transaction_zaman";
            public const string transaction_request = "transaction_request";
            public const string transaction_response = "transaction_response";
        }
    }
}
