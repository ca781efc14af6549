using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class test_object_insert : DataBaseTypes
    {
        private int idField;

        private string string_alanField;

        private int int_alanField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                    this.RaisePropertyChanged("id");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string string_alan
        {
            get
            {
                return this.string_alanField;
            }
            set
            {
                this.string_alanField = value;
                    this.RaisePropertyChanged("string_alan");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int int_alan
        {
            get
            {
                return this.int_alanField;
            }
            set
            {
                this.int_alanField = value;
                    this.RaisePropertyChanged("int_alan");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string string_alan = "string_alan";
            public const string int_alan = "int_alan";
        }
    }
}
