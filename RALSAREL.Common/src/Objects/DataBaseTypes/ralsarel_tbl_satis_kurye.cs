#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_satis_kurye : DataBaseTypes {
        
        private int idField;
        
        private int satis_idField;
        
        private string baslikField;
        
        private string icerikField;
        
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
        public int satis_id {
            get {
                return this.satis_idField;
            }
            set {
                this.satis_idField = value;
                this.RaisePropertyChanged("satis_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string baslik {
            get {
                return this.baslikField;
            }
            set {
                this.baslikField = value;
                this.RaisePropertyChanged("baslik");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string icerik {
            get {
                return this.icerikField;
            }
            set {
                this.icerikField = value;
                this.RaisePropertyChanged("icerik");
            }
        }

        public ralsarel_tbl_satis_kurye() { }

        public class ColumnNames {
            public const string id = "id";
            public const string satis_id = "satis_id";
            public const string baslik = "baslik";
            public const string icerik = "icerik";
        }
    }
}

#pragma warning restore 1591
