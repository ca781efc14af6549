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
    public partial class ralsarel_view_sms_hasta_bilgi : DataBaseTypes
    {
        private int hasta_idField;

        private string tcknField;

        private int hasta_cari_grup_idField;

        private System.DateTime dogum_tarihiField;

        private int cinsiyetiField;

        private decimal borc_bakiyeField;

        private decimal emanet_bakiyeField;

        private string gsm_noField;

        private string adiField;

        private string soyadiField;

        private string yasField;

        private string cinsiyet_textField;

        private string dogum_tarihi_textField;

        private int sms_grupField;

        private int tani_grupField;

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
        public int hasta_cari_grup_id
        {
            get
            {
                return this.hasta_cari_grup_idField;
            }
            set
            {
                this.hasta_cari_grup_idField = value;
                this.RaisePropertyChanged("hasta_cari_grup_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dogum_tarihi
        {
            get
            {
                return this.dogum_tarihiField;
            }
            set
            {
                this.dogum_tarihiField = value;
                this.RaisePropertyChanged("dogum_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cinsiyeti
        {
            get
            {
                return this.cinsiyetiField;
            }
            set
            {
                this.cinsiyetiField = value;
                this.RaisePropertyChanged("cinsiyeti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc_bakiye
        {
            get
            {
                return this.borc_bakiyeField;
            }
            set
            {
                this.borc_bakiyeField = value;
                this.RaisePropertyChanged("borc_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet_bakiye
        {
            get
            {
                return this.emanet_bakiyeField;
            }
            set
            {
                this.emanet_bakiyeField = value;
                this.RaisePropertyChanged("emanet_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm_no
        {
            get
            {
                return this.gsm_noField;
            }
            set
            {
                this.gsm_noField = value;
                this.RaisePropertyChanged("gsm_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adi
        {
            get
            {
                return this.adiField;
            }
            set
            {
                this.adiField = value;
                this.RaisePropertyChanged("adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyadi
        {
            get
            {
                return this.soyadiField;
            }
            set
            {
                this.soyadiField = value;
                this.RaisePropertyChanged("soyadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yas
        {
            get
            {
                return this.yasField;
            }
            set
            {
                this.yasField = value;
                this.RaisePropertyChanged("yas");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cinsiyet_text
        {
            get
            {
                return this.cinsiyet_textField;
            }
            set
            {
                this.cinsiyet_textField = value;
                this.RaisePropertyChanged("cinsiyet_text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dogum_tarihi_text
        {
            get
            {
                return this.dogum_tarihi_textField;
            }
            set
            {
                this.dogum_tarihi_textField = value;
                this.RaisePropertyChanged("dogum_tarihi_text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sms_grup
        {
            get
            {
                return this.sms_grupField;
            }
            set
            {
                this.sms_grupField = value;
                this.RaisePropertyChanged("sms_grup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tani_grup
        {
            get
            {
                return this.tani_grupField;
            }
            set
            {
                this.tani_grupField = value;
                this.RaisePropertyChanged("tani_grup");
            }
        }
        public class ColumnNames
        {
            public const string hasta_id = "hasta_id";
            public const string tckn = "tckn";
            public const string hasta_cari_grup_id = "hasta_cari_grup_id";
            public const string dogum_tarihi = "dogum_tarihi";
            public const string cinsiyeti = "cinsiyeti";
            public const string borc_bakiye = "borc_bakiye";
            public const string emanet_bakiye = "emanet_bakiye";
            public const string gsm_no = "gsm_no";
            public const string adi = "adi";
            public const string soyadi = "soyadi";
            public const string yas = "yas";
            public const string cinsiyet_text = "cinsiyet_text";
            public const string dogum_tarihi_text = "dogum_tarihi_text";
            public const string sms_grup = "sms_grup";
            public const string tani_grup = "tani_grup";
        }
    }
}
