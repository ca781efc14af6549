namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public  partial class ralsarel_tbl_custom_menu_match  : DataBaseTypes {
        
        private int idField;
        
        private int user_idField;
        
        private int field_idField;
        
        private int field_orderField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                this.RaisePropertyChanged("user_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int field_id {
            get {
                return this.field_idField;
            }
            set {
                this.field_idField = value;
                this.RaisePropertyChanged("field_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
            public const string id = "id";
            public const string user_id = "user_id";
            public const string field_id = "field_id";
            public const string field_order = "field_order";
        }
    }
}
