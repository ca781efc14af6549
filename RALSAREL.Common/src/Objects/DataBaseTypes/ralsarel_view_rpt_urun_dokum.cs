namespace RALSAREL.Common.Objects.DataBaseTypes
{

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_rpt_urun_dokum : DataBaseTypes {
        public class ColumnNames
        {

            public const string urun_adi = "urun_adi";

            public const string urun_id = "urun_id";

            public const string urun_barkod = "urun_barkod";

            public const string depocu_fiyat = "depocu_fiyat";

            public const string eczane_fiyat = "eczane_fiyat";

            public const string kamu_fiyat = "kamu_fiyat";

            public const string kk_iskontosu = "kk_iskontosu";

            public const string stok_miktari = "stok_miktari";

            public const string raf_yeri = "raf_yeri";

            public const string toplam_psf = "toplam_psf";
        }
        private string urun_adiField;

        /// <remarks/>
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

        private int urun_idField;

        /// <remarks/>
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

        private string urun_barkodField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod
        {
            get
            {
                return this.urun_barkodField;
            }
            set
            {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }

        private decimal depocu_fiyatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat
        {
            get
            {
                return this.depocu_fiyatField;
            }
            set
            {
                this.depocu_fiyatField = value;
                RaisePropertyChanged("depocu_fiyat");
            }
        }

        private decimal eczane_fiyatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_fiyat
        {
            get
            {
                return this.eczane_fiyatField;
            }
            set
            {
                this.eczane_fiyatField = value;
                RaisePropertyChanged("eczane_fiyat");
            }
        }

        private decimal kamu_fiyatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_fiyat
        {
            get
            {
                return this.kamu_fiyatField;
            }
            set
            {
                this.kamu_fiyatField = value;
                RaisePropertyChanged("kamu_fiyat");
            }
        }

        private decimal kk_iskontosuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu
        {
            get
            {
                return this.kk_iskontosuField;
            }
            set
            {
                this.kk_iskontosuField = value;
                RaisePropertyChanged("kk_iskontosu");
            }
        }

        private int stok_miktariField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stok_miktari
        {
            get
            {
                return this.stok_miktariField;
            }
            set
            {
                this.stok_miktariField = value;
                RaisePropertyChanged("stok_miktari");
            }
        }

        private string raf_yeriField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string raf_yeri
        {
            get
            {
                return this.raf_yeriField;
            }
            set
            {
                this.raf_yeriField = value;
                RaisePropertyChanged("raf_yeri");
            }
        }

        private decimal toplam_psfField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_psf
        {
            get
            {
                return this.toplam_psfField;
            }
            set
            {
                this.toplam_psfField = value;
                RaisePropertyChanged("toplam_psf");
            }
        }
    }

}
