namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_rpt_hasta_rapor_liste : DataBaseTypes
    {
        private string rapor_noField;

        private int hasta_idField;

        private string adisoyadiField;

        private string tcknField;

        private string gsmField;

        private string telField;

        private string taniField;

        private System.DateTime rapor_tarihiField;

        private System.DateTime rapor_bitis_tarihiField;

        private int grup_idField;

        private long ileri_rapor_sayisiField;

        private long atilan_sms_sayisiField;

        private bool onay_verildimiField;

        private long arama_sayisiField;

        private bool pasifField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_no
        {
            get
            {
                return this.rapor_noField;
            }
            set
            {
                this.rapor_noField = value;
                this.RaisePropertyChanged("rapor_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adisoyadi
        {
            get
            {
                return this.adisoyadiField;
            }
            set
            {
                this.adisoyadiField = value;
                this.RaisePropertyChanged("adisoyadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get
            {
                return this.tcknField;
            }
            set
            {
                this.tcknField = value;
                this.RaisePropertyChanged("tckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm
        {
            get
            {
                return this.gsmField;
            }
            set
            {
                this.gsmField = value;
                this.RaisePropertyChanged("gsm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel
        {
            get
            {
                return this.telField;
            }
            set
            {
                this.telField = value;
                this.RaisePropertyChanged("tel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tani
        {
            get
            {
                return this.taniField;
            }
            set
            {
                this.taniField = value;
                this.RaisePropertyChanged("tani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime rapor_tarihi
        {
            get
            {
                return this.rapor_tarihiField;
            }
            set
            {
                this.rapor_tarihiField = value;
                this.RaisePropertyChanged("rapor_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime rapor_bitis_tarihi
        {
            get
            {
                return this.rapor_bitis_tarihiField;
            }
            set
            {
                this.rapor_bitis_tarihiField = value;
                this.RaisePropertyChanged("rapor_bitis_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int grup_id
        {
            get
            {
                return this.grup_idField;
            }
            set
            {
                this.grup_idField = value;
                this.RaisePropertyChanged("grup_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ileri_rapor_sayisi
        {
            get
            {
                return this.ileri_rapor_sayisiField;
            }
            set
            {
                this.ileri_rapor_sayisiField = value;
                this.RaisePropertyChanged("ileri_rapor_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long atilan_sms_sayisi
        {
            get
            {
                return this.atilan_sms_sayisiField;
            }
            set
            {
                this.atilan_sms_sayisiField = value;
                this.RaisePropertyChanged("atilan_sms_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool onay_verildimi
        {
            get
            {
                return this.onay_verildimiField;
            }
            set
            {
                this.onay_verildimiField = value;
                this.RaisePropertyChanged("onay_verildimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long arama_sayisi
        {
            get
            {
                return this.arama_sayisiField;
            }
            set
            {
                this.arama_sayisiField = value;
                this.RaisePropertyChanged("arama_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pasif
        {
            get
            {
                return this.pasifField;
            }
            set
            {
                this.pasifField = value;
                this.RaisePropertyChanged("pasif");
            }
        }
        public class ColumnNames
        {
            public const string rapor_no = "rapor_no";
            public const string hasta_id = "hasta_id";
            public const string adisoyadi = "adisoyadi";
            public const string tckn = "tckn";
            public const string gsm = "gsm";
            public const string tel = "tel";
            public const string tani = "tani";
            public const string rapor_tarihi = "rapor_tarihi";
            public const string rapor_bitis_tarihi = "rapor_bitis_tarihi";
            public const string grup_id = "grup_id";
            public const string ileri_rapor_sayisi = "ileri_rapor_sayisi";
            public const string atilan_sms_sayisi = "atilan_sms_sayisi";
            public const string onay_verildimi = "onay_verildimi";
            public const string arama_sayisi = "arama_sayisi";
            public const string pasif = "pasif";
        }
    }
}
