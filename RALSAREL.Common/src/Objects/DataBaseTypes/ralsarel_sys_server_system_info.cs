using System;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_sys_server_system_info : DataBaseTypes
        {

        private int idField;

        private string osField;

        private string ramField;

        private string connection_typeField;

        private System.Nullable<decimal> system_connection_speedField;

        private System.Nullable<decimal> disk_sizeField;

        private System.DateTime last_update_dateField;

        private string processor_nameField;

        private string os_captionField;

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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string os {
            get {
                return this.osField;
            }
            set {
                this.osField = value;
                    this.RaisePropertyChanged("os");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ram {
            get {
                return this.ramField;
            }
            set {
                this.ramField = value;
                    this.RaisePropertyChanged("ram");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string connection_type {
            get {
                return this.connection_typeField;
            }
            set {
                this.connection_typeField = value;
                    this.RaisePropertyChanged("connection_type");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<decimal> system_connection_speed {
            get {
                return this.system_connection_speedField;
            }
            set {
                this.system_connection_speedField = value;
                    this.RaisePropertyChanged("system_connection_speed");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<decimal> disk_size {
            get {
                return this.disk_sizeField;
            }
            set {
                this.disk_sizeField = value;
                    this.RaisePropertyChanged("disk_size");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime last_update_date {
            get {
                return this.last_update_dateField;
            }
            set {
                this.last_update_dateField = value;
                    this.RaisePropertyChanged("last_update_date");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string processor_name {
            get {
                return this.processor_nameField;
            }
            set {
                this.processor_nameField = value;
                    this.RaisePropertyChanged("processor_name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string os_caption {
            get {
                return this.os_captionField;
            }
            set {
                this.os_captionField = value;
                    this.RaisePropertyChanged("os_caption");
            }
        }

        public class ColumnNames {

            public const string id = "id";

            public const string os = "os";

            public const string ram = "ram";

            public const string connection_type = "connection_type";

            public const string system_connection_speed = "system_connection_speed";

            public const string disk_size = "disk_size";

            public const string last_update_date = "last_update_date";

            public const string processor_name = "processor_name";

            public const string os_caption = "os_caption";
        }
    }
}
