namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_eczane_iban: DataBaseTypes {
        
        private int idField;
        
        private string iban_etiketiField;
        
        private string iban_numarasiField;
        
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
        public string iban_etiketi {
            get {
                return this.iban_etiketiField;
            }
            set {
                this.iban_etiketiField = value;
                RaisePropertyChanged("iban_etiketi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string iban_numarasi {
            get {
                return this.iban_numarasiField;
            }
            set {
                this.iban_numarasiField = value;
                RaisePropertyChanged("iban_numarasi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string iban_etiketi = "iban_etiketi";
            public const string iban_numarasi = "iban_numarasi";
        }
    }
}
