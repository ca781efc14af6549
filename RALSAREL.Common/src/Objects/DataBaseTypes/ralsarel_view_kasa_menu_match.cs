namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_kasa_menu_match : DataBaseTypes {
        
        private int match_idField;
        
        private int field_idField;
        
        private int user_idField;
        
        private string nameField;
        
        private string function_nameField;

        private string logoField;
        
        private int field_orderField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int match_id {
            get {
                return this.match_idField;
            }
            set {
                this.match_idField = value;
                this.RaisePropertyChanged("match_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int field_id {
            get {
                return this.field_idField;
            }
            set {
                this.field_idField = value;
                this.RaisePropertyChanged("field_id");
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string function_name {
            get {
                return this.function_nameField;
            }
            set {
                this.function_nameField = value;
                this.RaisePropertyChanged("function_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
                this.RaisePropertyChanged("logo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int field_order {
            get {
                return this.field_orderField;
            }
            set {
                this.field_orderField = value;
                this.RaisePropertyChanged("field_order");
            }
        }

        public class ColumnNames
        {
            public const string match_id = "match_id";
            public const string field_id = "field_id";
            public const string user_id = "user_id";
            public const string name = "name";
            public const string function_name = "function_name";
            public const string logo = "logo";
            public const string field_order = "field_order";
        }
    }
}
