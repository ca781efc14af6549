#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_dosya:DataBaseTypes {
        
        private int idField;
        
        private string file_nameField;
        
        private string pathField;
        
        private int islem_tipiField;
        
        private int target_idField;
        
        private System.DateTime create_dateField;
        
        private string file_dataField;
        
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
        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
                RaisePropertyChanged("file_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
                RaisePropertyChanged("path");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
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
        public System.DateTime create_date {
            get {
                return this.create_dateField;
            }
            set {
                this.create_dateField = value;
                RaisePropertyChanged("create_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string file_data {
            get {
                return this.file_dataField;
            }
            set {
                this.file_dataField = value;
                RaisePropertyChanged("file_data");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string file_name = "file_name";
            public const string path = "path";
            public const string islem_tipi = "islem_tipi";
            public const string target_id = "target_id";
            public const string create_date = "create_date";
            public const string file_data = "file_data";
        }
    }
}

#pragma warning restore 1591
