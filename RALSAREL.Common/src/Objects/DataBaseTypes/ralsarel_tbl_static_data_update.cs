using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_static_data_update : DataBaseTypes
    {
        private int object_typeField;

        private int operation_typeField;

        private int object_idField;

        private System.DateTime update_dateField;

        private int idField;
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int object_type {
            get { return this.object_typeField; }
            set { this.object_typeField = value; this.RaisePropertyChanged("object_type"); }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int operation_type {
            get { return this.operation_typeField; }
            set { this.operation_typeField = value; this.RaisePropertyChanged("operation_type"); }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int object_id {
            get { return this.object_idField; }
            set { this.object_idField = value; this.RaisePropertyChanged("object_id"); }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime update_date {
            get { return this.update_dateField; }
            set { this.update_dateField = value; this.RaisePropertyChanged("update_date"); }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("id"); }
        }
        
            public class ColumnNames
            {
                public const string object_type = "object_type";
                public const string operation_type = "operation_type";
                public const string object_id = "object_id";
                public const string update_date = "update_date";
                public const string id = "id";
            }
        }
}
