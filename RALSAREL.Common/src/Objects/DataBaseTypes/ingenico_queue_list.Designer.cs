namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]    
    public partial class ingenico_queue_list : DataBaseTypes {
        
        private int idField;
        
        private string operationField;
        
        private string operation_dataField;
        
        private string operation_data_1Field;
        
        private string operation_data_2Field;
        
        private string operation_data_3Field;
        
        private bool processedField;
        
        private int resultField;
        
        private string response_dataField;
        
        private string response_data_1Field;
        
        private string response_data_2Field;
        
        private string response_data_3Field;

        private string hedef_cihazField;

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
        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
                RaisePropertyChanged("operation");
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
        public string operation_data_1 {
            get {
                return this.operation_data_1Field;
            }
            set {
                this.operation_data_1Field = value;
                RaisePropertyChanged("operation_data_1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operation_data_2 {
            get {
                return this.operation_data_2Field;
            }
            set {
                this.operation_data_2Field = value;
                RaisePropertyChanged("operation_data_2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operation_data_3 {
            get {
                return this.operation_data_3Field;
            }
            set {
                this.operation_data_3Field = value;
                RaisePropertyChanged("operation_data_3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool processed {
            get {
                return this.processedField;
            }
            set {
                this.processedField = value;
                RaisePropertyChanged("processed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                RaisePropertyChanged("result");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_data {
            get {
                return this.response_dataField;
            }
            set {
                this.response_dataField = value;
                RaisePropertyChanged("response_data");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_data_1 {
            get {
                return this.response_data_1Field;
            }
            set {
                this.response_data_1Field = value;
                RaisePropertyChanged("response_data_1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_data_2 {
            get {
                return this.response_data_2Field;
            }
            set {
                this.response_data_2Field = value;
                RaisePropertyChanged("response_data_2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_data_3 {
            get {
                return this.response_data_3Field;
            }
            set {
                this.response_data_3Field = value;
                RaisePropertyChanged("response_data_3");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hedef_cihaz
        {
            get
            {
                return this.hedef_cihazField;
            }
            set
            {
                this.hedef_cihazField = value;
                RaisePropertyChanged("hedef_cihaz");
            }
        }

    public partial class ColumnNames {
            
            public const string id = "id";
            
            public const string operation = "operation";
            
            public const string operation_data = "operation_data";
            
            public const string operation_data_1 = "operation_data_1";
            
            public const string operation_data_2 = "operation_data_2";
            
            public const string operation_data_3 = "operation_data_3";
            
            public const string processed = "processed";
            
            public const string result = "result";
            
            public const string response_data = "response_data";
            
            public const string response_data_1 = "response_data_1";
            
            public const string response_data_2 = "response_data_2";
            
            public const string response_data_3 = "response_data_3";

            public const string hedef_cihaz = "hedef_cihaz";
        }
    }
}
