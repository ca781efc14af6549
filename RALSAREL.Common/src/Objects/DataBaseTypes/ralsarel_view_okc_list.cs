namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_okc_list : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        private int idField;
        
        private string okc_nameField;
        
        private string connected_pc_nameField;
        
        private bool sharedField;
        
        private bool activeField;
        
        private int statusField;
        
        private System.DateTime last_update_timeField;
        
        private int queue_countField;
        
        private string okc_settingField;
        
        private int okc_types_idField;
        
        private bool deletedField;
        
        private string device_markField;
        
        private int connection_typeField;
        
        private string connection_infoField;
        
        private int device_typeField;
        
        private string device_modelField;
        
        private int max_device_countField;
        
        private bool device_activeField;
        
        private int service_typeField;
        
        private System.DateTime last_connected_timeField;
        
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
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                RaisePropertyChanged("status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime last_update_time {
            get {
                return this.last_update_timeField;
            }
            set {
                this.last_update_timeField = value;
                RaisePropertyChanged("last_update_time");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime last_connected_time {
            get {
                return this.last_connected_timeField;
            }
            set {
                this.last_connected_timeField = value;
                RaisePropertyChanged("last_connected_time");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int queue_count {
            get {
                return this.queue_countField;
            }
            set {
                this.queue_countField = value;
                RaisePropertyChanged("queue_count");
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

            public const string okc_name = "okc_name";

            public const string connected_pc_name = "connected_pc_name";

            public const string shared = "shared";

            public const string active = "active";

            public const string status = "status";

            public const string last_update_time = "last_update_time";

            public const string queue_count = "queue_count";

            public const string okc_setting = "okc_setting";

            public const string okc_types_id = "okc_types_id";

            public const string deleted = "deleted";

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
