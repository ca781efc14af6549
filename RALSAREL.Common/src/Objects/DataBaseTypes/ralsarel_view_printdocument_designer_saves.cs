namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_printdocument_designer_saves : DataBaseTypes {

        private int idField;

        private string source_codeField;

        private int template_typeField;

        private string nameField;

        private bool isdefaultField;

        private bool isselectedField;

        private int printer_typeField;

        private int label_modeField;

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string source_code {
            get {
                return this.source_codeField;
            }
            set {
                this.source_codeField = value;
                RaisePropertyChanged("source_code");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isdefault {
            get {
                return this.isdefaultField;
            }
            set {
                this.isdefaultField = value;
                RaisePropertyChanged("isdefault");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isselected {
            get {
                return this.isselectedField;
            }
            set {
                this.isselectedField = value;
                RaisePropertyChanged("isselected");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int printer_type {
            get {
                return this.printer_typeField;
            }
            set {
                this.printer_typeField = value;
                RaisePropertyChanged("printer_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int label_mode {
            get {
                return this.label_modeField;
            }
            set {
                this.label_modeField = value;
                RaisePropertyChanged("label_mode");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string source_code = "source_code";
            public const string template_type = "template_type";
            public const string name = "name";
            public const string isdefault = "isdefault";
            public const string isselected = "isselected";
            public const string printer_type = "printer_type";
            public const string label_mode = "label_mode";
        }
    }
}
