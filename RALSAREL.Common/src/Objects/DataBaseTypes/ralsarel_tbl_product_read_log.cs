namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_product_read_log : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private string urun_barkodField;
        
        private string urun_karekodField;
        
        private int user_idField;
        
        private int page_typeField;
        
        private System.DateTime read_timeField;
        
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
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                this.RaisePropertyChanged("urun_barkod");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_karekod {
            get {
                return this.urun_karekodField;
            }
            set {
                this.urun_karekodField = value;
                this.RaisePropertyChanged("urun_karekod");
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
        public int page_type {
            get {
                return this.page_typeField;
            }
            set {
                this.page_typeField = value;
                this.RaisePropertyChanged("page_type");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime read_time {
            get {
                return this.read_timeField;
            }
            set {
                this.read_timeField = value;
                this.RaisePropertyChanged("read_time");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string urun_karekod = "urun_karekod";
            public const string user_id = "user_id";
            public const string page_type = "page_type";
            public const string read_time = "read_time";
        }
    }
}
