namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_emanet_qr : DataBaseTypes
    {
        public ralsarel_view_emanet_qr() { }

        private string seri_numarasiField;

        private string parti_numarasiField;

        private string global_ticaret_numarasiField;

        private System.DateTime miadField;

        private int emanet_idField;

        private int urun_idField;

        private string urun_adiField;

        private int hasta_idField;

        private string hasta_adiField;

        private System.DateTime emanet_tarihiField;

        private decimal psf_tutarField;

        private System.DateTime vade_tarihiField;

        private bool kapandiField;

        private int islem_tipiField;

        private string erecete_noField;

        private System.DateTime satis_tarihField;

        private int qr_code_idField;

        private string gsmField;

        private string emanet_verenField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi
        {
            get
            {
                return this.seri_numarasiField;
            }
            set
            {
                this.seri_numarasiField = value;
                RaisePropertyChanged("seri_numarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi
        {
            get
            {
                return this.parti_numarasiField;
            }
            set
            {
                this.parti_numarasiField = value;
                RaisePropertyChanged("parti_numarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi
        {
            get
            {
                return this.global_ticaret_numarasiField;
            }
            set
            {
                this.global_ticaret_numarasiField = value;
                RaisePropertyChanged("global_ticaret_numarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad
        {
            get
            {
                return this.miadField;
            }
            set
            {
                this.miadField = value;
                RaisePropertyChanged("miad");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_id
        {
            get
            {
                return this.emanet_idField;
            }
            set
            {
                this.emanet_idField = value;
                RaisePropertyChanged("emanet_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi
        {
            get
            {
                return this.urun_adiField;
            }
            set
            {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime emanet_tarihi
        {
            get
            {
                return this.emanet_tarihiField;
            }
            set
            {
                this.emanet_tarihiField = value;
                RaisePropertyChanged("emanet_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_tutar
        {
            get
            {
                return this.psf_tutarField;
            }
            set
            {
                this.psf_tutarField = value;
                RaisePropertyChanged("psf_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi
        {
            get
            {
                return this.vade_tarihiField;
            }
            set
            {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapandi
        {
            get
            {
                return this.kapandiField;
            }
            set
            {
                this.kapandiField = value;
                RaisePropertyChanged("kapandi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no
        {
            get
            {
                return this.erecete_noField;
            }
            set
            {
                this.erecete_noField = value;
                RaisePropertyChanged("erecete_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih
        {
            get
            {
                return this.satis_tarihField;
            }
            set
            {
                this.satis_tarihField = value;
                RaisePropertyChanged("satis_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id
        {
            get
            {
                return this.qr_code_idField;
            }
            set
            {
                this.qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm
        {
            get
            {
                return this.gsmField;
            }
            set
            {
                this.gsmField = value;
                RaisePropertyChanged("gsm");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emanet_veren
        {
            get
            {
                return this.emanet_verenField;
            }
            set
            {
                this.emanet_verenField = value;
                RaisePropertyChanged("emanet_veren");
            }
        }

        public class ColumnNames
        {
            public const string seri_numarasi = "seri_numarasi";
            public const string parti_numarasi = "parti_numarasi";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";            
            public const string emanet_id = "emanet_id";            
            public const string urun_id = "urun_id";            
            public const string urun_adi = "urun_adi";            
            public const string hasta_id = "hasta_id";            
            public const string hasta_adi = "hasta_adi";            
            public const string emanet_tarihi = "emanet_tarihi";            
            public const string psf_tutar = "psf_tutar";            
            public const string vade_tarihi = "vade_tarihi";            
            public const string kapandi = "kapandi";            
            public const string islem_tipi = "islem_tipi";            
            public const string erecete_no = "erecete_no";            
            public const string satis_tarih = "satis_tarih";            
            public const string qr_code_id = "qr_code_id";            
            public const string gsm = "gsm";            
            public const string emanet_veren = "emanet_veren";            
        }
    }
}
