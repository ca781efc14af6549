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
    public class ralsarel_sys_server_internet_speed_info : DataBaseTypes
        {

        private int idField;

        private string connection_typeField;

        private System.Nullable<decimal> connection_speedField;

        private System.DateTime create_dateField;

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
        public System.Nullable<decimal> connection_speed {
            get {
                return this.connection_speedField;
            }
            set {
                this.connection_speedField = value;
                    this.RaisePropertyChanged("connection_speed");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime create_date {
            get {
                return this.create_dateField;
            }
            set {
                this.create_dateField = value;
                    this.RaisePropertyChanged("create_date");
            }
        }

        public class ColumnNames {

            public const string id = "id";

            public const string connection_type = "connection_type";

            public const string connection_speed = "connection_speed";

            public const string create_date = "create_date";
        }
    }
}
