#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_medula_recete_uyari : DataBaseTypes {
        
        private int idField;
        
        private int satis_idField;
        
        private string uyari_koduField;
        
        private string recete_noField;
        
        private int urun_idField;
        
        private string teshisField;
        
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
        public string uyari_kodu {
            get {
                return this.uyari_koduField;
            }
            set {
                this.uyari_koduField = value;
                this.RaisePropertyChanged("uyari_kodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                this.RaisePropertyChanged("recete_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string teshis {
            get {
                return this.teshisField;
            }
            set {
                this.teshisField = value;
                this.RaisePropertyChanged("teshis");
            }
        }

        public ralsarel_tbl_medula_recete_uyari() {
        }

        public class ColumnNames {
            public const string id = "id";
            public const string satis_id = "satis_id";
            public const string uyari_kodu = "uyari_kodu";
            public const string recete_no = "recete_no";
            public const string urun_id = "urun_id";
            public const string teshis = "teshis";
        }
    }
}

#pragma warning restore 1591
