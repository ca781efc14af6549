namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_gelecek_fiyatlar : DataBaseTypes
    {       
        private int urun_idField;

        private string urun_barkodField;

        private string urun_adiField;

        private string firmaField;

        private decimal guncel_psfField;

        private System.DateTime guncel_tarihField;

        private System.DateTime yeni_tarihField;

        private decimal yeni_psfField;

        private decimal depocu_fiyatField;

        private int stok_miktariField;

        private decimal birim_farkField;

        private decimal toplam_farkField;

        private int para_birimField;

        private decimal guncel_kamu_fiyatiField;

        private decimal yeni_kamu_fiyatiField;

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
                RaisePropertyChanged("urun_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
                RaisePropertyChanged("urun_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firma
        {
            get
            {
                return this.firmaField;
            }
            set
            {
                this.firmaField = value;
                RaisePropertyChanged("firma");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal guncel_psf
        {
            get
            {
                return this.guncel_psfField;
            }
            set
            {
                this.guncel_psfField = value;
                RaisePropertyChanged("guncel_psf");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime guncel_tarih
        {
            get
            {
                return this.guncel_tarihField;
            }
            set
            {
                this.guncel_tarihField = value;
                RaisePropertyChanged("guncel_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime yeni_tarih
        {
            get
            {
                return this.yeni_tarihField;
            }
            set
            {
                this.yeni_tarihField = value;
                RaisePropertyChanged("yeni_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal yeni_psf
        {
            get
            {
                return this.yeni_psfField;
            }
            set
            {
                this.yeni_psfField = value;
                RaisePropertyChanged("yeni_psf");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_fark
        {
            get
            {
                return this.birim_farkField;
            }
            set
            {
                this.birim_farkField = value;
                RaisePropertyChanged("birim_fark");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fark
        {
            get
            {
                return this.toplam_farkField;
            }
            set
            {
                this.toplam_farkField = value;
                RaisePropertyChanged("toplam_fark");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int para_birim
        {
            get
            {
                return this.para_birimField;
            }
            set
            {
                this.para_birimField = value;
                RaisePropertyChanged("para_birim");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal guncel_kamu_fiyati
        {
            get
            {
                return this.guncel_kamu_fiyatiField;
            }
            set
            {
                this.guncel_kamu_fiyatiField = value;
                RaisePropertyChanged("guncel_kamu_fiyati");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal yeni_kamu_fiyati
        {
            get
            {
                return this.yeni_kamu_fiyatiField;
            }
            set
            {
                this.yeni_kamu_fiyatiField = value;
                RaisePropertyChanged("yeni_kamu_fiyati");
            }
        }

        public ralsarel_view_gelecek_fiyatlar()
        {
        }

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string urun_adi = "urun_adi";
            public const string firma = "firma";
            public const string guncel_psf = "guncel_psf";
            public const string guncel_tarih = "guncel_tarih";
            public const string yeni_tarih = "yeni_tarih";
            public const string yeni_psf = "yeni_psf";
            public const string depocu_fiyat = "depocu_fiyat";
            public const string stok_miktari = "stok_miktari";
            public const string birim_fark = "birim_fark";
            public const string toplam_fark = "toplam_fark";
            public const string para_birim = "para_birim";
            public const string guncel_kamu_fiyati = "guncel_kamu_fiyati";
            public const string yeni_kamu_fiyati = "yeni_kamu_fiyati";
        }
    }
}
