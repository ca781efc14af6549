namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class typ_urun_satis_bilgi : DataBaseTypes
    {

        private int idField;

        private System.DateTime satis_tarihField;

        private int cari_idField;

        private string hasta_adiField;

        private int adetField;

        private decimal birim_net_fiyatField;

        private decimal birim_brut_fiyatField;

        private decimal gecerli_psf_tutarField;

        private decimal toplam_psf_tutarField;

        private string islem_noField;

        private int qr_code_idField;

        private bool kampanyaliField;

        private int islem_tipiField;

        private bool medulaliField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_tarih = "satis_tarih";
            public const string cari_id = "cari_id";
            public const string hasta_adi = "hasta_adi";
            public const string adet = "adet";
            public const string birim_net_fiyat = "birim_net_fiyat";
            public const string birim_brut_fiyat = "birim_brut_fiyat";
            public const string gecerli_psf_tutar = "gecerli_psf_tutar";
            public const string toplam_psf_tutar = "toplam_psf_tutar";
            public const string islem_no = "islem_no";
            public const string qr_code_id = "qr_code_id";
            public const string kampanyali = "kampanyali";
            public const string islem_tipi = "islem_tipi";
            public const string medulali = "medulali";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get
            {
                return this.cari_idField;
            }
            set
            {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet
        {
            get
            {
                return this.adetField;
            }
            set
            {
                this.adetField = value;
                RaisePropertyChanged("adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_net_fiyat
        {
            get
            {
                return this.birim_net_fiyatField;
            }
            set
            {
                this.birim_net_fiyatField = value;
                RaisePropertyChanged("birim_net_fiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_brut_fiyat
        {
            get
            {
                return this.birim_brut_fiyatField;
            }
            set
            {
                this.birim_brut_fiyatField = value;
                RaisePropertyChanged("birim_brut_fiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_psf_tutar
        {
            get
            {
                return this.gecerli_psf_tutarField;
            }
            set
            {
                this.gecerli_psf_tutarField = value;
                RaisePropertyChanged("gecerli_psf_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_psf_tutar
        {
            get
            {
                return this.toplam_psf_tutarField;
            }
            set
            {
                this.toplam_psf_tutarField = value;
                RaisePropertyChanged("toplam_psf_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no
        {
            get
            {
                return this.islem_noField;
            }
            set
            {
                this.islem_noField = value;
                RaisePropertyChanged("islem_no");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kampanyali
        {
            get
            {
                return this.kampanyaliField;
            }
            set
            {
                this.kampanyaliField = value;
                RaisePropertyChanged("kampanyali");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool medulali
        {
            get
            {
                return this.medulaliField;
            }
            set
            {
                this.medulaliField = value;
                RaisePropertyChanged("medulali");
            }
        }
    }
}
