namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_okc_types : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        
        private int idField;
        
        private string device_markField;
        
        private int connection_typeField;
        
        private string connection_infoField;
        
        private int device_typeField;
        
        private string device_modelField;
        
        private int max_device_countField;
        
        private bool device_activeField;
        
        private int service_typeField;
        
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
        public string device_mark {
            get {
                return this.device_markField;
            }
            set {
                this.device_markField = value;
                RaisePropertyChanged("device_mark");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int connection_type {
            get {
                return this.connection_typeField;
            }
            set {
                this.connection_typeField = value;
                RaisePropertyChanged("connection_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string connection_info {
            get {
                return this.connection_infoField;
            }
            set {
                this.connection_infoField = value;
                RaisePropertyChanged("connection_info");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int device_type {
            get {
                return this.device_typeField;
            }
            set {
                this.device_typeField = value;
                RaisePropertyChanged("device_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string device_model {
            get {
                return this.device_modelField;
            }
            set {
                this.device_modelField = value;
                RaisePropertyChanged("device_model");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int max_device_count {
            get {
                return this.max_device_countField;
            }
            set {
                this.max_device_countField = value;
                RaisePropertyChanged("max_device_count");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool device_active {
            get {
                return this.device_activeField;
            }
            set {
                this.device_activeField = value;
                RaisePropertyChanged("device_active");
            }
        }
        
        public int service_type {
            get {
                return this.service_typeField;
            }
            set {
                this.service_typeField = value;
                RaisePropertyChanged("service_type");
            }
        }

        public partial class ColumnNames
        {
            public const string id = "id";

            public const string device_mark = "device_mark";

            public const string connection_type = "connection_type";

            public const string connection_info = "connection_info";

            public const string device_type = "device_type";

            public const string device_model = "device_model";

            public const string max_device_count = "max_device_count";

            public const string device_active = "device_active";

            public const string service_type = "service_type";
        }
    }
}
