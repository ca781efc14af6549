namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_okc : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        private int idField;
        
        private string okc_nameField;
        
        private string connected_pc_nameField;
        
        private bool sharedField;
        
        private bool activeField;
        
        private string okc_settingField;
        
        private int okc_types_idField;
        
        private bool deletedField;
        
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
        public string okc_name {
            get {
                return this.okc_nameField;
            }
            set {
                this.okc_nameField = value;
                RaisePropertyChanged("okc_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string connected_pc_name {
            get {
                return this.connected_pc_nameField;
            }
            set {
                this.connected_pc_nameField = value;
                RaisePropertyChanged("connected_pc_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
                RaisePropertyChanged("shared");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                RaisePropertyChanged("active");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string okc_setting {
            get {
                return this.okc_settingField;
            }
            set {
                this.okc_settingField = value;
                RaisePropertyChanged("okc_setting");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int okc_types_id {
            get {
                return this.okc_types_idField;
            }
            set {
                this.okc_types_idField = value;
                RaisePropertyChanged("okc_types_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
                RaisePropertyChanged("deleted");
            }
        }

        public partial class ColumnNames
        {
            public const string id = "id";

            public const string okc_name = "okc_name";

            public const string connected_pc_name = "connected_pc_name";

            public const string shared = "shared";

            public const string active = "active";

            public const string okc_setting = "okc_setting";

            public const string okc_types_id = "okc_types_id";

            public const string deleted = "deleted";
        }
    }
}
