namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]    
    public partial class pos_queue_list : DataBaseTypes {
        
        private int idField;
        
        private int operation_typeField;
        
        private string operation_dataField;
        
        private bool completedField;
        
        private string pos_nameField;
        
        private int nonsucceed_countField;

        private int statusField;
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
        public string operation_data {
            get {
                return this.operation_dataField;
            }
            set {
                this.operation_dataField = value;
                RaisePropertyChanged("operation_data");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
                RaisePropertyChanged("completed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pos_name {
            get {
                return this.pos_nameField;
            }
            set {
                this.pos_nameField = value;
                RaisePropertyChanged("pos_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nonsucceed_count {
            get {
                return this.nonsucceed_countField;
            }
            set {
                this.nonsucceed_countField = value;
                RaisePropertyChanged("nonsucceed_count");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
                RaisePropertyChanged("status");
            }
        }
    public partial class ColumnNames {
            
            public const string id = "id";
            
            public const string operation_type = "operation_type";
            
            public const string operation_data = "operation_data";
            
            public const string completed = "completed";
            
            public const string pos_name = "pos_name";
            
            public const string nonsucceed_count = "nonsucceed_count";

            public const string status = "status";
        }
    }
}
