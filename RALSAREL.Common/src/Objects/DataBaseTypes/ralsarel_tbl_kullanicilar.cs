namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_kullanicilar : DataBaseTypes 
    {
        
        private short idField;

        private string kullanici_adiField;

        private string kullanici_sifreField;

        private int kullanici_tipiField;

        private bool kullanici_aktifField;

        private string user_session_keyField;

        private System.DateTime last_active_dateField;

        private bool is_deletedField;

        private string adiField;

        private string soyadiField;

        private string telefonField;

        private string gsmField;

        private string adresField;

        private string fotografField;

        private string last_machine_nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short id
        {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("id"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi
        {
            get { return this.kullanici_adiField; }
            set { this.kullanici_adiField = value; this.RaisePropertyChanged("kullanici_adi"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_sifre
        {
            get { return this.kullanici_sifreField; }
            set { this.kullanici_sifreField = value; this.RaisePropertyChanged("kullanici_sifre"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_tipi
        {
            get { return this.kullanici_tipiField; }
            set { this.kullanici_tipiField = value; this.RaisePropertyChanged("kullanici_tipi"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kullanici_aktif
        {
            get { return this.kullanici_aktifField; }
            set { this.kullanici_aktifField = value; this.RaisePropertyChanged("kullanici_aktif"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string user_session_key
        {
            get { return this.user_session_keyField; }
            set { this.user_session_keyField = value; this.RaisePropertyChanged("user_session_key"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime last_active_date
        {
            get { return this.last_active_dateField; }
            set { this.last_active_dateField = value; this.RaisePropertyChanged("last_active_date"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_deleted
        {
            get { return this.is_deletedField; }
            set { this.is_deletedField = value; this.RaisePropertyChanged("is_deleted"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adi
        {
            get { return this.adiField; }
            set { this.adiField = value; this.RaisePropertyChanged("adi"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyadi
        {
            get { return this.soyadiField; }
            set { this.soyadiField = value; this.RaisePropertyChanged("soyadi"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telefon
        {
            get { return this.telefonField; }
            set { this.telefonField = value; this.RaisePropertyChanged("telefon"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm
        {
            get { return this.gsmField; }
            set { this.gsmField = value; this.RaisePropertyChanged("gsm"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres
        {
            get { return this.adresField; }
            set { this.adresField = value; this.RaisePropertyChanged("adres"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fotograf
        {
            get { return this.fotografField; }
            set { this.fotografField = value; this.RaisePropertyChanged("fotograf"); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string last_machine_name
        {
            get { return this.last_machine_nameField; }
            set { this.last_machine_nameField = value; this.RaisePropertyChanged("last_machine_name"); }
        }

        public partial class ColumnNames
        {
            public const string id = "id";

            public const string kullanici_adi = "kullanici_adi";

            public const string kullanici_sifre = "kullanici_sifre";

            public const string kullanici_tipi = "kullanici_tipi";

            public const string kullanici_aktif = "kullanici_aktif";

            public const string user_session_key = "user_session_key";

            public const string last_active_date = "last_active_date";

            public const string is_deleted = "is_deleted";

            public const string adi = "adi";

            public const string soyadi = "soyadi";

            public const string telefon = "telefon";

            public const string gsm = "gsm";

            public const string adres = "adres";

            public const string fotograf = "fotograf";
        }
    }
}
