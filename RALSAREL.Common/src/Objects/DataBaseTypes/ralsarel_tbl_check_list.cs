namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_check_list : DataBaseTypes {
        private int check_list_idField;
        
        private string gorevField;
        
        private string appointment_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int check_list_id {
            get {
                return this.check_list_idField;
            }
            set {
                this.check_list_idField = value;
                this.RaisePropertyChanged("check_list_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gorev {
            get {
                return this.gorevField;
            }
            set {
                this.gorevField = value;
                this.RaisePropertyChanged("gorev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string appointment_id {
            get {
                return this.appointment_idField;
            }
            set {
                this.appointment_idField = value;
                this.RaisePropertyChanged("appointment_id");
            }
        }
        public class ColumnNames {
            public const string check_list_id = "check_list_id";
            public const string gorev = "gorev";
            public const string appointment_id = "appointment_id";
        }
    }
}
