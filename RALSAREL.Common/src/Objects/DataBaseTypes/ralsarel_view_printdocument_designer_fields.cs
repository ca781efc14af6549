namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]

    public partial class ralsarel_view_printdocument_designer_fields : DataBaseTypes{
        
        private int idField;
        
        private int template_typeField;
        
        private string nameField;
        
        private string friendly_nameField;
        
        private string support_field_typeField;
        
        private string l_nameField;
        
        private string l_friendly_nameField;
        
        private string l_support_field_typeField;
        
        private string l_column_orderField;
        
        private string l_column_widthField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int template_type {
            get {
                return this.template_typeField;
            }
            set {
                this.template_typeField = value;
                RaisePropertyChanged("template_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                RaisePropertyChanged("name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string friendly_name {
            get {
                return this.friendly_nameField;
            }
            set {
                this.friendly_nameField = value;
                RaisePropertyChanged("friendly_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string support_field_type {
            get {
                return this.support_field_typeField;
            }
            set {
                this.support_field_typeField = value;
                RaisePropertyChanged("support_field_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string l_name {
            get {
                return this.l_nameField;
            }
            set {
                this.l_nameField = value;
                RaisePropertyChanged("l_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string l_friendly_name {
            get {
                return this.l_friendly_nameField;
            }
            set {
                this.l_friendly_nameField = value;
                RaisePropertyChanged("l_friendly_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string l_support_field_type {
            get {
                return this.l_support_field_typeField;
            }
            set {
                this.l_support_field_typeField = value;
                RaisePropertyChanged("l_support_field_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string l_column_order {
            get {
                return this.l_column_orderField;
            }
            set {
                this.l_column_orderField = value;
                RaisePropertyChanged("l_column_order");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string l_column_width {
            get {
                return this.l_column_widthField;
            }
            set {
                this.l_column_widthField = value;
                RaisePropertyChanged("l_column_width");
            }
        }


        public class ColumnNames {

            public const string id = "id";

            public const string template_type = "template_type";

            public const string name = "name";

            public const string friendly_name = "friendly_name";

            public const string support_field_type = "support_field_type";

            public const string l_name = "l_name";

            public const string l_friendly_name = "l_friendly_name";

            public const string l_support_field_type = "l_support_field_type";

            public const string l_column_order = "l_column_order";

            public const string l_column_width = "l_column_width";
        }
    }
}
