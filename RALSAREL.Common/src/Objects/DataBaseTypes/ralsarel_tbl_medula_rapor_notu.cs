namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_medula_rapor_notu: DataBaseTypes {
        
        private int idField;
        
        private string recete_noField;
        
        private string rapor_noField;
        
        private string rapor_notuField;
        
        private int rapor_not_tipiField;
        
        private System.DateTime created_dateField;
        
        private System.DateTime modified_dateField;
        
        private int created_userField;
        
        private int updated_userField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_no {
            get {
                return this.rapor_noField;
            }
            set {
                this.rapor_noField = value;
                RaisePropertyChanged("rapor_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_notu {
            get {
                return this.rapor_notuField;
            }
            set {
                this.rapor_notuField = value;
                RaisePropertyChanged("rapor_notu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int rapor_not_tipi {
            get {
                return this.rapor_not_tipiField;
            }
            set {
                this.rapor_not_tipiField = value;
                RaisePropertyChanged("rapor_not_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime created_date {
            get {
                return this.created_dateField;
            }
            set {
                this.created_dateField = value;
                RaisePropertyChanged("created_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime modified_date {
            get {
                return this.modified_dateField;
            }
            set {
                this.modified_dateField = value;
                RaisePropertyChanged("modified_date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int created_user {
            get {
                return this.created_userField;
            }
            set {
                this.created_userField = value;
                RaisePropertyChanged("created_user");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int updated_user {
            get {
                return this.updated_userField;
            }
            set {
                this.updated_userField = value;
                RaisePropertyChanged("updated_user");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string recete_no = "recete_no";
            public const string rapor_no = "rapor_no";
            public const string rapor_notu = "rapor_notu";
            public const string rapor_not_tipi = "rapor_not_tipi";
            public const string created_date = "created_date";
            public const string modified_date = "modified_date";
            public const string created_user = "created_user";
            public const string updated_user = "updated_user";
        }
    }
}
