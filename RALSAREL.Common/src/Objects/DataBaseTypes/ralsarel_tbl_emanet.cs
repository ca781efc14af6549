namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_emanet : DataBaseTypes {
        
        private int idField;
        
        private int hasta_idField;
        
        private int urun_idField;
        
        private System.DateTime emanet_tarihiField;
        
        private System.DateTime vade_tarihiField;
        
        private decimal gecerli_psf_tutarField;
        
        private string emanet_notuField;
        
        private bool kapandiField;
        
        private int qr_code_idField;
        
        private string emanet_fiyat_notuField;
        
        private bool toplu_aktarimField;
        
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
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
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
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                this.RaisePropertyChanged("vade_tarihi");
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
        public string emanet_notu {
            get {
                return this.emanet_notuField;
            }
            set {
                this.emanet_notuField = value;
                this.RaisePropertyChanged("emanet_notu");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapandi {
            get {
                return this.kapandiField;
            }
            set {
                this.kapandiField = value;
                this.RaisePropertyChanged("kapandi");
            }
        }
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
        public bool toplu_aktarim {
            get {
                return this.toplu_aktarimField;
            }
            set {
                this.toplu_aktarimField = value;
                this.RaisePropertyChanged("toplu_aktarim");
            }
        }
        
        public class ColumnNames {
            public const string id = "id";
            public const string hasta_id = "hasta_id";
            public const string urun_id = "urun_id";
            public const string emanet_tarihi = "emanet_tarihi";
            public const string vade_tarihi = "vade_tarihi";
            public const string gecerli_psf_tutar = "gecerli_psf_tutar";
            public const string emanet_notu = "emanet_notu";
            public const string kapandi = "kapandi";
            public const string qr_code_id = "qr_code_id";
            public const string emanet_fiyat_notu = "emanet_fiyat_notu";
            public const string toplu_aktarim = "toplu_aktarim";
        }
    }
}
