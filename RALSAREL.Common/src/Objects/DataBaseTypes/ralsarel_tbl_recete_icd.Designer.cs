namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]    
    public partial class ralsarel_tbl_recete_icd : DataBaseTypes {
        
        private int idField;
        
        private int recete_idField;
        
        private string taniField;

        private string icd10Field;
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
        public int recete_id {
            get {
                return this.recete_idField;
            }
            set {
                this.recete_idField = value;
                RaisePropertyChanged("recete_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tani {
            get {
                return this.taniField;
            }
            set {
                this.taniField = value;
                RaisePropertyChanged("tani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string icd10 {
            get {
                return this.icd10Field;
            }
            set {
                this.icd10Field = value;
                RaisePropertyChanged("icd10");
            }
        }

public partial class ColumnNames {
            
            public const string id = "id";
            
            public const string recete_id = "recete_id";
            
            public const string tani = "tani";

            public const string icd10 = "icd10";
        }
    }
}
