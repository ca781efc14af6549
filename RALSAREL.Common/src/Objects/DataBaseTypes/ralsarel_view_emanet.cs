namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_emanet : DataBaseTypes {
        
        private int idField;
        
        private int hasta_idField;
        
        private int urun_idField;
        
        private System.DateTime emanet_tarihiField;
        
        private System.DateTime vade_tarihiField;
        
        private decimal gecerli_psf_tutarField;
        
        private string emanet_notuField;
        
        private bool kapandiField;
        
        private int qr_code_idField;
        
        private string hasta_adi_soyadiField;

        private int hasta_cari_grup_idField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime emanet_tarihi {
            get {
                return this.emanet_tarihiField;
            }
            set {
                this.emanet_tarihiField = value;
                RaisePropertyChanged("emanet_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_psf_tutar {
            get {
                return this.gecerli_psf_tutarField;
            }
            set {
                this.gecerli_psf_tutarField = value;
                RaisePropertyChanged("gecerli_psf_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emanet_notu {
            get {
                return this.emanet_notuField;
            }
            set {
                this.emanet_notuField = value;
                RaisePropertyChanged("emanet_notu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapandi {
            get {
                return this.kapandiField;
            }
            set {
                this.kapandiField = value;
                RaisePropertyChanged("kapandi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id {
            get {
                return this.qr_code_idField;
            }
            set {
                this.qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi_soyadi {
            get {
                return this.hasta_adi_soyadiField;
            }
            set {
                this.hasta_adi_soyadiField = value;
                RaisePropertyChanged("hasta_adi_soyadi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_cari_grup_id
        {
            get
            {
                return this.hasta_cari_grup_idField;
            }
            set
            {
                this.hasta_cari_grup_idField = value;
                RaisePropertyChanged("hasta_cari_grup_id");
            }
        }

        //*************************************************
        //*****
        //*****     RALSAREL Database Types
        //*****     Column Definitions
        //*******************************************************************
        //*****
        //*****     Tablo Adı =          ralsarel_view_emanet
        //***************************************************************************

        /// <summary>
        /// Column/Field names
        /// </summary>
        public new class ColumnNames
        {
            public const string id = "id";
            public const string hasta_id = "hasta_id";
            public const string urun_id = "urun_id";
            public const string emanet_tarihi = "emanet_tarihi";
            public const string vade_tarihi = "vade_tarihi";
            public const string gecerli_psf_tutar = "gecerli_psf_tutar";
            public const string emanet_notu = "emanet_notu";
            public const string kapandi = "kapandi";
            public const string qr_code_id = "qr_code_id";
            public const string hasta_adi_soyadi = "hasta_adi_soyadi";
            public const string hasta_cari_grup_id = "hasta_cari_grup_id";
        }

        //*************************************************

    }
}
