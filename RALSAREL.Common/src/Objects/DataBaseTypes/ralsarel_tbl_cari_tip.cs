namespace RALSAREL.Common.Objects.DataBaseTypes {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_cari_tip : DataBaseTypes {
        
        private short idField;

        private string cari_tipiField;


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_tipi {
            get {
                return this.cari_tipiField;
            }
            set {
                this.cari_tipiField = value;
                RaisePropertyChanged("cari_tipi");
            }
        }

        public class ColumnNames
        {
            
            public const string id = "id";
            public const string cari_tipi = "cari_tipi";
        }
    }

}
