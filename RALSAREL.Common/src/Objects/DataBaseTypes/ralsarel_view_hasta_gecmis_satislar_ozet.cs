namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_hasta_gecmis_satislar_ozet : DataBaseTypes {
        
        private int idField;
        
        private string adiField;
        
        private string soyadiField;
        
        private string tcknField;
        
        private string gsm1Field;
        
        private string tel1Field;
        
        private System.DateTime dogum_tarihiField;
        
        private decimal emanet_bakiyeField;
        
        private decimal borc_bakiyeField;
        
        private decimal alacak_bakiyeField;
        
        private bool veresiye_vermeField;
        
        private bool emanet_vermeField;
        
        private long parekende_gelis_saiyisiField;
        
        private long receteli_gelis_saiyisiField;
        
        private string uyari_notuField;
        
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
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
                this.RaisePropertyChanged("adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyadi {
            get {
                return this.soyadiField;
            }
            set {
                this.soyadiField = value;
                this.RaisePropertyChanged("soyadi");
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
        public string gsm1 {
            get {
                return this.gsm1Field;
            }
            set {
                this.gsm1Field = value;
                this.RaisePropertyChanged("gsm1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
                this.RaisePropertyChanged("tel1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dogum_tarihi {
            get {
                return this.dogum_tarihiField;
            }
            set {
                this.dogum_tarihiField = value;
                this.RaisePropertyChanged("dogum_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet_bakiye {
            get {
                return this.emanet_bakiyeField;
            }
            set {
                this.emanet_bakiyeField = value;
                this.RaisePropertyChanged("emanet_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc_bakiye {
            get {
                return this.borc_bakiyeField;
            }
            set {
                this.borc_bakiyeField = value;
                this.RaisePropertyChanged("borc_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak_bakiye {
            get {
                return this.alacak_bakiyeField;
            }
            set {
                this.alacak_bakiyeField = value;
                this.RaisePropertyChanged("alacak_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool veresiye_verme {
            get {
                return this.veresiye_vermeField;
            }
            set {
                this.veresiye_vermeField = value;
                this.RaisePropertyChanged("veresiye_verme");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool emanet_verme {
            get {
                return this.emanet_vermeField;
            }
            set {
                this.emanet_vermeField = value;
                this.RaisePropertyChanged("emanet_verme");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long parekende_gelis_saiyisi {
            get {
                return this.parekende_gelis_saiyisiField;
            }
            set {
                this.parekende_gelis_saiyisiField = value;
                this.RaisePropertyChanged("parekende_gelis_saiyisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long receteli_gelis_saiyisi {
            get {
                return this.receteli_gelis_saiyisiField;
            }
            set {
                this.receteli_gelis_saiyisiField = value;
                this.RaisePropertyChanged("receteli_gelis_saiyisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyari_notu {
            get {
                return this.uyari_notuField;
            }
            set {
                this.uyari_notuField = value;
                this.RaisePropertyChanged("uyari_notu");
            }
        }

		public class ColumnNames
		{
			public const string id = "id";
			public const string adi = "adi";
			public const string soyadi = "soyadi";
			public const string tckn = "tckn";
			public const string gsm1 = "gsm1";
			public const string tel1 = "tel1";
			public const string dogum_tarihi = "dogum_tarihi";
			public const string emanet_bakiye = "emanet_bakiye";
			public const string borc_bakiye = "borc_bakiye";
			public const string alacak_bakiye = "alacak_bakiye";
			public const string veresiye_verme = "veresiye_verme";
			public const string emanet_verme = "emanet_verme";
			public const string parekende_gelis_saiyisi = "parekende_gelis_saiyisi";
			public const string receteli_gelis_saiyisi = "receteli_gelis_saiyisi";
			public const string uyari_notu = "uyari_notu";
		}
    }
}
