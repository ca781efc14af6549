#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_printer_templates_saves : DataBaseTypes {
        
        private int idField;
        
        private string source_codeField;
        
        private int template_typeField;
        
        private string nameField;
        
        private bool isdefaultField;
        
        private bool isselectedField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string source_code {
            get {
                return this.source_codeField;
            }
            set {
                this.source_codeField = value;
                this.RaisePropertyChanged("source_code");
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
                this.RaisePropertyChanged("template_type");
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
                this.RaisePropertyChanged("name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isdefault {
            get {
                return this.isdefaultField;
            }
            set {
                this.isdefaultField = value;
                this.RaisePropertyChanged("isdefault");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isselected {
            get {
                return this.isselectedField;
            }
            set {
                this.isselectedField = value;
                this.RaisePropertyChanged("isselected");
            }
        }

        public ralsarel_tbl_printer_templates_saves() {
        }

        public class ColumnNames {
            public const string id = "id";
            public const string source_code = "source_code";
            public const string template_type = "template_type";
            public const string name = "name";
            public const string isdefault = "isdefault";
            public const string isselected = "isselected";
        }
    }
}
#pragma warning restore 1591
