#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_qr_kod_silinenler : DataBaseTypes {
        
        private int qr_code_idField;
        
        private string global_ticaret_numarasiField;
        
        private System.DateTime miadField;
        
        private string parti_numarasiField;
        
        private string seri_numarasiField;
        
        private string statusField;
        
        private bool iade_bildirimiField;
        
        private string satici_glnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id {
            get {
                return this.qr_code_idField;
            }
            set {
                this.qr_code_idField = value;
                this.RaisePropertyChanged("qr_code_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi {
            get {
                return this.global_ticaret_numarasiField;
            }
            set {
                this.global_ticaret_numarasiField = value;
                this.RaisePropertyChanged("global_ticaret_numarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad {
            get {
                return this.miadField;
            }
            set {
                this.miadField = value;
                this.RaisePropertyChanged("miad");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi {
            get {
                return this.parti_numarasiField;
            }
            set {
                this.parti_numarasiField = value;
                this.RaisePropertyChanged("parti_numarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi {
            get {
                return this.seri_numarasiField;
            }
            set {
                this.seri_numarasiField = value;
                this.RaisePropertyChanged("seri_numarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool iade_bildirimi {
            get {
                return this.iade_bildirimiField;
            }
            set {
                this.iade_bildirimiField = value;
                this.RaisePropertyChanged("iade_bildirimi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satici_gln {
            get {
                return this.satici_glnField;
            }
            set {
                this.satici_glnField = value;
                this.RaisePropertyChanged("satici_gln");
            }
        }

        public ralsarel_tbl_qr_kod_silinenler() {
        }

        public class ColumnNames {
            public const string qr_code_id = "qr_code_id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string status = "status";
            public const string iade_bildirimi = "iade_bildirimi";
            public const string satici_gln = "satici_gln";
        }
    }
}

#pragma warning restore 1591
