namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_cari_sube: DataBaseTypes {
        
        private int idField;
        
        private int cari_idField;
        
        private string uts_kurum_koduField;
        
        private string sube_unvanField;
        
        private bool aktifField;
        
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
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uts_kurum_kodu {
            get {
                return this.uts_kurum_koduField;
            }
            set {
                this.uts_kurum_koduField = value;
                RaisePropertyChanged("uts_kurum_kodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sube_unvan {
            get {
                return this.sube_unvanField;
            }
            set {
                this.sube_unvanField = value;
                RaisePropertyChanged("sube_unvan");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif {
            get {
                return this.aktifField;
            }
            set {
                this.aktifField = value;
                RaisePropertyChanged("aktif");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string cari_id = "cari_id";
            public const string uts_kurum_kodu = "uts_kurum_kodu";
            public const string sube_unvan = "sube_unvan";
            public const string aktif = "aktif";
        }
    }
}
