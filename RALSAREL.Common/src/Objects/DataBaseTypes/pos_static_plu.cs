namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class pos_static_plu : DataBaseTypes {
        private int pluField;
        
        private int urun_idField;
        
        private string urun_barkodField;
        
        private string medula_tanimField;
        
        private string urun_adiField;
        
        private decimal eczane_fiyatField;
        
        private int department_noField;
        
        private string ek_barkod_1Field;
        
        private string ek_barkod_2Field;
        
        private decimal ilac_kdv_oranField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int plu {
            get {
                return this.pluField;
            }
            set {
                this.pluField = value;
                this.RaisePropertyChanged("plu");
            }
        }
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                this.RaisePropertyChanged("urun_barkod");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_tanim {
            get {
                return this.medula_tanimField;
            }
            set {
                this.medula_tanimField = value;
                this.RaisePropertyChanged("medula_tanim");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_fiyat {
            get {
                return this.eczane_fiyatField;
            }
            set {
                this.eczane_fiyatField = value;
                this.RaisePropertyChanged("eczane_fiyat");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int department_no {
            get {
                return this.department_noField;
            }
            set {
                this.department_noField = value;
                this.RaisePropertyChanged("department_no");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ek_barkod_1 {
            get {
                return this.ek_barkod_1Field;
            }
            set {
                this.ek_barkod_1Field = value;
                this.RaisePropertyChanged("ek_barkod_1");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ek_barkod_2 {
            get {
                return this.ek_barkod_2Field;
            }
            set {
                this.ek_barkod_2Field = value;
                this.RaisePropertyChanged("ek_barkod_2");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_kdv_oran {
            get {
                return this.ilac_kdv_oranField;
            }
            set {
                this.ilac_kdv_oranField = value;
                this.RaisePropertyChanged("ilac_kdv_oran");
            }
        }
        
        public class ColumnNames {
            public const string plu = "plu";
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string medula_tanim = "medula_tanim";
            public const string urun_adi = "urun_adi";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string department_no = "department_no";
            public const string ek_barkod_1 = "ek_barkod_1";
            public const string ek_barkod_2 = "ek_barkod_2";
            public const string ilac_kdv_oran = "ilac_kdv_oran";
        }
    }
}
