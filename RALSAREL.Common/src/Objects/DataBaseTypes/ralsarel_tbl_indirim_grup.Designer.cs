namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]    
    public partial class ralsarel_tbl_indirim_grup : DataBaseTypes {
        
        private int idField;
        
        private string indirim_adiField;

        private decimal indirim_oranField;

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
        public string indirim_adi {
            get {
                return this.indirim_adiField;
            }
            set {
                this.indirim_adiField = value;
                RaisePropertyChanged("indirim_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal indirim_oran {
            get {
                return this.indirim_oranField;
            }
            set {
                this.indirim_oranField = value;
                RaisePropertyChanged("indirim_oran");
            }
        }

public partial class ColumnNames {
            
            public const string id = "id";
            
            public const string indirim_adi = "indirim_adi";
            
            public const string indirim_oran = "indirim_oran";
        }
    }
}
