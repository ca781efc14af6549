namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute("ralsarel_view_emanet_detayli_dokum", Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_emanet_detayli_dokum : DataBaseTypes {
        
        private int idField;
        
        private string hasta_adiField;
        
        private string tcknField;
        
        private string urun_adiField;
        
        private System.DateTime emanet_tarihiField;
        
        private decimal gecerli_psf_tutarField;
        
        private string emanet_fiyat_notuField;
        
        private string global_ticaret_numarasiField;
        
        private string seri_numarasiField;
        
        private string parti_numarasiField;
        
        private System.DateTime miadField;
        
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
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                this.RaisePropertyChanged("tckn");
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
        public System.DateTime emanet_tarihi {
            get {
                return this.emanet_tarihiField;
            }
            set {
                this.emanet_tarihiField = value;
                this.RaisePropertyChanged("emanet_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_psf_tutar {
            get {
                return this.gecerli_psf_tutarField;
            }
            set {
                this.gecerli_psf_tutarField = value;
                this.RaisePropertyChanged("gecerli_psf_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emanet_fiyat_notu {
            get {
                return this.emanet_fiyat_notuField;
            }
            set {
                this.emanet_fiyat_notuField = value;
                this.RaisePropertyChanged("emanet_fiyat_notu");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi {
            get {
                return this.parti_numarasiField;
            }
            set {
                this.parti_numarasiField = value;
                this.RaisePropertyChanged("parti_numarasi");
            }
        }
        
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

        public class ColumnNames
        {
            public const string id = "id";

            public const string hasta_adi = "hasta_adi";

            public const string tckn = "tckn";

            public const string urun_adi = "urun_adi";

            public const string emanet_tarihi = "emanet_tarihi";

            public const string gecerli_psf_tutar = "gecerli_psf_tutar";

            public const string emanet_fiyat_notu = "emanet_fiyat_notu";

            public const string global_ticaret_numarasi = "global_ticaret_numarasi";

            public const string seri_numarasi = "seri_numarasi";

            public const string parti_numarasi = "parti_numarasi";

            public const string miad = "miad";
        }
    }
}
