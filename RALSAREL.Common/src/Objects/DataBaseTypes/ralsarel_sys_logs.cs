using System;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_sys_logs : DataBaseTypes
    {
        
        private int idField;
        
        private int log_typeField;
        
        private int user_idField;
        
        private System.DateTime log_timeField;
        
        private int operation_typeField;
        
        private string log_textField;
        
        private string serialized_dataField;

        private string data_typeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int log_type
        {
            get
            {
                return this.log_typeField;
            }
            set
            {
                this.log_typeField = value;
                RaisePropertyChanged("log_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime log_time
        {
            get
            {
                return this.log_timeField;
            }
            set
            {
                this.log_timeField = value;
                RaisePropertyChanged("log_time");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int operation_type
        {
            get
            {
                return this.operation_typeField;
            }
            set
            {
                this.operation_typeField = value;
                RaisePropertyChanged("operation_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string log_text
        {
            get
            {
                return this.log_textField;
            }
            set
            {
                this.log_textField = value;
                RaisePropertyChanged("log_text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serialized_data
        {
            get
            {
                return this.serialized_dataField;
            }
            set
            {
                this.serialized_dataField = value;
                RaisePropertyChanged("serialized_data");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_type
        {
            get
            {
                return data_typeField;
            }
            set
            {
                this.data_typeField = value;
                RaisePropertyChanged("data_type");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string log_type = "log_type";
            public const string user_id = "user_id";
            public const string log_time = "log_time";
            public const string operation_type = "operation_type";
            public const string log_text = "log_text";
            public const string serialized_data = "serialized_data";
            public const string data_type = "data_type";
        }
    }
}
