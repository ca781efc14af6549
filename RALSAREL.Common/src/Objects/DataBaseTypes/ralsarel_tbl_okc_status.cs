namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_okc_status : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        private int okc_idField;
        
        private int statusField;
        
        private System.DateTime last_update_timeField;
        
        private int queue_countField;
        
        private System.DateTime last_connected_timeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int okc_id {
            get {
                return this.okc_idField;
            }
            set {
                this.okc_idField = value;
                RaisePropertyChanged("okc_id");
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

        public partial class ColumnNames
        {

            public const string okc_id = "okc_id";

            public const string status = "status";

            public const string last_update_time = "last_update_time";

            public const string queue_count = "queue_count";
        }
    }
}
