namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_hasta_cari_grup : DataBaseTypes {
        private int idField;
        
        private string grup_ismiField;
        
        private int satis_fiyatiField;
        
        private decimal indirim_oraniField;
        
        private string grup_notuField;
        
        private bool emanetleri_dahil_etmeField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grup_ismi {
            get {
                return this.grup_ismiField;
            }
            set {
                this.grup_ismiField = value;
                this.RaisePropertyChanged("grup_ismi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fiyati {
            get {
                return this.satis_fiyatiField;
            }
            set {
                this.satis_fiyatiField = value;
                this.RaisePropertyChanged("satis_fiyati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal indirim_orani {
            get {
                return this.indirim_oraniField;
            }
            set {
                this.indirim_oraniField = value;
                this.RaisePropertyChanged("indirim_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grup_notu {
            get {
                return this.grup_notuField;
            }
            set {
                this.grup_notuField = value;
                this.RaisePropertyChanged("grup_notu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool emanetleri_dahil_etme {
            get {
                return this.emanetleri_dahil_etmeField;
            }
            set {
                this.emanetleri_dahil_etmeField = value;
                this.RaisePropertyChanged("emanetleri_dahil_etme");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string grup_ismi = "grup_ismi";
            public const string satis_fiyati = "satis_fiyati";
            public const string indirim_orani = "indirim_orani";
            public const string grup_notu = "grup_notu";
            public const string emanetleri_dahil_etme = "emanetleri_dahil_etme";
        }
    }
}
