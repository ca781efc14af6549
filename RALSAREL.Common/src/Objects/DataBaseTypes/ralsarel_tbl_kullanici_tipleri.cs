#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kullanici_tipleri : DataBaseTypes {
        
        private int idField;
        
        private string isimField;
        
        private bool is_adminField;
        
        private bool can_deleteField;
        
        private bool is_deletedField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string isim {
            get {
                return this.isimField;
            }
            set {
                this.isimField = value;
                this.RaisePropertyChanged("isim");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_admin {
            get {
                return this.is_adminField;
            }
            set {
                this.is_adminField = value;
                this.RaisePropertyChanged("is_admin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool can_delete {
            get {
                return this.can_deleteField;
            }
            set {
                this.can_deleteField = value;
                this.RaisePropertyChanged("can_delete");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_deleted {
            get {
                return this.is_deletedField;
            }
            set {
                this.is_deletedField = value;
                this.RaisePropertyChanged("is_deleted");
            }
        }

        public ralsarel_tbl_kullanici_tipleri() {
        }

        public class ColumnNames {
            public const string id = "id";
            public const string isim = "isim";
            public const string is_admin = "is_admin";
            public const string can_delete = "can_delete";
            public const string is_deleted = "is_deleted";
        }
    }
}

#pragma warning restore 1591
