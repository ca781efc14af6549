namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public  partial class beko_queue_list  : DataBaseTypes {
        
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
        
        private bool in_progressField;
        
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
        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
                this.RaisePropertyChanged("operation");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operation_data {
            get {
                return this.operation_dataField;
            }
            set {
                this.operation_dataField = value;
                this.RaisePropertyChanged("operation_data");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operation_data_1 {
            get {
                return this.operation_data_1Field;
            }
            set {
                this.operation_data_1Field = value;
                this.RaisePropertyChanged("operation_data_1");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operation_data_2 {
            get {
                return this.operation_data_2Field;
            }
            set {
                this.operation_data_2Field = value;
                this.RaisePropertyChanged("operation_data_2");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operation_data_3 {
            get {
                return this.operation_data_3Field;
            }
            set {
                this.operation_data_3Field = value;
                this.RaisePropertyChanged("operation_data_3");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool processed {
            get {
                return this.processedField;
            }
            set {
                this.processedField = value;
                this.RaisePropertyChanged("processed");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("result");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_data {
            get {
                return this.response_dataField;
            }
            set {
                this.response_dataField = value;
                this.RaisePropertyChanged("response_data");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_data_1 {
            get {
                return this.response_data_1Field;
            }
            set {
                this.response_data_1Field = value;
                this.RaisePropertyChanged("response_data_1");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_data_2 {
            get {
                return this.response_data_2Field;
            }
            set {
                this.response_data_2Field = value;
                this.RaisePropertyChanged("response_data_2");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_data_3 {
            get {
                return this.response_data_3Field;
            }
            set {
                this.response_data_3Field = value;
                this.RaisePropertyChanged("response_data_3");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hedef_cihaz {
            get {
                return this.hedef_cihazField;
            }
            set {
                this.hedef_cihazField = value;
                this.RaisePropertyChanged("hedef_cihaz");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool in_progress {
            get {
                return this.in_progressField;
            }
            set {
                this.in_progressField = value;
                this.RaisePropertyChanged("in_progress");
            }
        }
        
        public class ColumnNames
        {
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
            public const string in_progress = "in_progress";
        }
    }
}
