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
    public class ralsarel_tbl_printer_templates_listfield_fields : DataBaseTypes
    {
        
        private int idField;
        
        private int field_idField;
        
        private int listfield_idField;

        private int column_orderField;
        
        private double column_widthField;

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
        public int field_id
        {
            get
            {
                return this.field_idField;
            }
            set
            {
                this.field_idField = value;
                RaisePropertyChanged("field_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int listfield_id
        {
            get
            {
                return this.listfield_idField;
            }
            set
            {
                this.listfield_idField = value;
                RaisePropertyChanged("listfield_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int column_order
        {
            get
            {
                return this.column_orderField;
            }
            set
            {
                this.column_orderField = value;
                RaisePropertyChanged("column_order");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double column_width
        {
            get
            {
                return this.column_widthField;
            }
            set
            {
                this.column_widthField = value;
                RaisePropertyChanged("column_width");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string field_id = "field_id";
            public const string listfield_id = "listfield_id";
            public const string column_order = "column_order";
            public const string column_width = "column_width";
        }
    }
}
