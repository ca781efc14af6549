namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_printer_templates_fields : DataBaseTypes
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
                RaisePropertyChanged("id");
            }
        }
        private int idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int template_type
        {
            get
            {
                return template_typeField;
            }
            set
            {
                template_typeField = value;
                RaisePropertyChanged("template_type");
            }
        }
        private int template_typeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
                RaisePropertyChanged("name");
            }
        }
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string friendly_name
        {
            get
            {
                return friendly_nameField;
            }
            set
            {
                friendly_nameField = value;
                RaisePropertyChanged("friendly_name");
            }
        }
        private string friendly_nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string support_field_types
        {
            get
            {
                return support_field_typesField;
            }
            set
            {
                support_field_typesField = value;
                RaisePropertyChanged("support_field_types");
            }
        }
        private string support_field_typesField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string template_type = "template_type";
            public const string name = "name";
            public const string friendly_name = "friendly_name";
            public const string support_field_types = "support_field_types";
        }
    }
}
#pragma warning restore 1591
