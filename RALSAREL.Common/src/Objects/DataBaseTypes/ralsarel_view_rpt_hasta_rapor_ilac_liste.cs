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
    public partial class ralsarel_view_rpt_hasta_rapor_ilac_liste : DataBaseTypes
    {
        private int idField;

        private int hasta_idField;

        private string adisoyadiField;

        private string tcknField;

        private string gsmField;

        private string telField;

        private string recete_noField;

        private string urun_adiField;

        private int urun_idField;

        private System.DateTime ilac_alim_tarihiField;

        private System.DateTime verilebilecegi_tarihField;

        private int adetField;

        private string ilac_kullanimiField;

        private System.DateTime yazdirabilecegi_tarihField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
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
        public string recete_no
        {
            get
            {
                return this.recete_noField;
            }
            set
            {
                this.recete_noField = value;
                this.RaisePropertyChanged("recete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi
        {
            get
            {
                return this.urun_adiField;
            }
            set
            {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_alim_tarihi
        {
            get
            {
                return this.ilac_alim_tarihiField;
            }
            set
            {
                this.ilac_alim_tarihiField = value;
                this.RaisePropertyChanged("ilac_alim_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime verilebilecegi_tarih
        {
            get
            {
                return this.verilebilecegi_tarihField;
            }
            set
            {
                this.verilebilecegi_tarihField = value;
                this.RaisePropertyChanged("verilebilecegi_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet
        {
            get
            {
                return this.adetField;
            }
            set
            {
                this.adetField = value;
                this.RaisePropertyChanged("adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilac_kullanimi
        {
            get
            {
                return this.ilac_kullanimiField;
            }
            set
            {
                this.ilac_kullanimiField = value;
                this.RaisePropertyChanged("ilac_kullanimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime yazdirabilecegi_tarih
        {
            get
            {
                return this.yazdirabilecegi_tarihField;
            }
            set
            {
                this.yazdirabilecegi_tarihField = value;
                this.RaisePropertyChanged("yazdirabilecegi_tarih");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string hasta_id = "hasta_id";
            public const string adisoyadi = "adisoyadi";
            public const string tckn = "tckn";
            public const string gsm = "gsm";
            public const string tel = "tel";
            public const string recete_no = "recete_no";
            public const string urun_adi = "urun_adi";
            public const string urun_id = "urun_id";
            public const string ilac_alim_tarihi = "ilac_alim_tarihi";
            public const string verilebilecegi_tarih = "verilebilecegi_tarih";
            public const string adet = "adet";
            public const string ilac_kullanimi = "ilac_kullanimi";
            public const string yazdirabilecegi_tarih = "yazdirabilecegi_tarih";
        }
    }
}
