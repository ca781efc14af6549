namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_user_log : DataBaseTypes {
        
        private int idField;
        
        private int user_idField;
        
        private System.DateTime log_dateField;
        
        private int operation_typeField;
        
        private int target_idField;
        
        private string transaction_nameField;
        
        private string aciklamaField;
        
        private string kullanici_adiField;
        
        private System.DateTime log_timeField;
        
        private string obj_nameField;
        
        private decimal obj_priceField;
        
        private string otherField;
        
        private bool pasifField;
        
        private string computer_nameField;
        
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
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime log_date {
            get {
                return this.log_dateField;
            }
            set {
                this.log_dateField = value;
                RaisePropertyChanged("log_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int operation_type {
            get {
                return this.operation_typeField;
            }
            set {
                this.operation_typeField = value;
                RaisePropertyChanged("operation_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int target_id {
            get {
                return this.target_idField;
            }
            set {
                this.target_idField = value;
                RaisePropertyChanged("target_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transaction_name {
            get {
                return this.transaction_nameField;
            }
            set {
                this.transaction_nameField = value;
                RaisePropertyChanged("transaction_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi {
            get {
                return this.kullanici_adiField;
            }
            set {
                this.kullanici_adiField = value;
                RaisePropertyChanged("kullanici_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime log_time {
            get {
                return this.log_timeField;
            }
            set {
                this.log_timeField = value;
                RaisePropertyChanged("log_time");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string obj_name {
            get {
                return this.obj_nameField;
            }
            set {
                this.obj_nameField = value;
                RaisePropertyChanged("obj_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal obj_price {
            get {
                return this.obj_priceField;
            }
            set {
                this.obj_priceField = value;
                RaisePropertyChanged("obj_price");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
                RaisePropertyChanged("other");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pasif {
            get {
                return this.pasifField;
            }
            set {
                this.pasifField = value;
                RaisePropertyChanged("pasif");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string computer_name {
            get {
                return this.computer_nameField;
            }
            set {
                this.computer_nameField = value;
                RaisePropertyChanged("computer_name");
            }
        }
        public partial class ColumnNames {
            public const string id = "id";
            public const string user_id = "user_id";
            public const string log_date = "log_date";
            public const string operation_type = "operation_type";
            public const string target_id = "target_id";
            public const string transaction_name = "transaction_name";
            public const string aciklama = "aciklama";
            public const string kullanici_adi = "kullanici_adi";
            public const string log_time = "log_time";
            public const string obj_name = "obj_name";
            public const string obj_price = "obj_price";
            public const string other = "other";
            public const string pasif = "pasif";
            public const string computer_name = "computer_name";
        }
    }
}
