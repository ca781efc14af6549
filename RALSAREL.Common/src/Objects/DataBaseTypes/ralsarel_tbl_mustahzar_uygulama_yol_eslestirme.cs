namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_mustahzar_uygulama_yol_eslestirme : DataBaseTypes {
        private int olcuField;
        
        private int kodField;
        
        private int idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int olcu {
            get {
                return this.olcuField;
            }
            set {
                this.olcuField = value;
                RaisePropertyChanged("olcu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
                RaisePropertyChanged("kod");
            }
        }
        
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
        
        public class ColumnNames {
            public const string olcu = "olcu";
            public const string kod = "kod";
            public const string id = "id";
        }
    }
}
