#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    

    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_printer_templates_types : DataBaseTypes
    {


        private int idField;

        private int printer_typeField;

        private int label_modeField;

        private int template_typeField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int printer_type
        {
            get
            {
                return this.printer_typeField;
            }
            set
            {
                this.printer_typeField = value;
                this.RaisePropertyChanged("printer_type");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int label_mode
        {
            get
            {
                return this.label_modeField;
            }
            set
            {
                this.label_modeField = value;
                this.RaisePropertyChanged("label_mode");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int template_type
        {
            get
            {
                return this.template_typeField;
            }
            set
            {
                this.template_typeField = value;
                this.RaisePropertyChanged("template_type");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string printer_type = "printer_type";
            public const string label_mode = "label_mode";
            public const string template_type = "template_type";
        }
    }
}

#pragma warning restore 1591
