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
    public class ralsarel_sys_server_info : DataBaseTypes
        {

        private int idField;

        private string db_server_keyField;

        private bool activeField;

        private System.DateTime validate_timeField;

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
        public string db_server_key {
            get {
                return this.db_server_keyField;
            }
            set {
                this.db_server_keyField = value;
                    this.RaisePropertyChanged("db_server_key");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                    this.RaisePropertyChanged("active");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime validate_time {
            get {
                return this.validate_timeField;
            }
            set {
                this.validate_timeField = value;
                    this.RaisePropertyChanged("validate_time");
            }
        }

        public class ColumnNames {

            public const string id = "id";

            public const string db_server_key = "db_server_key";

            public const string active = "active";

            public const string validate_time = "validate_time";
        }
    }
}
