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
    public class urun_satis_kullanici_bilgi : DataBaseTypes
    {

        private int urun_idField;

        private int satis_kalem_idField;

        private int satis_idField;

        private int urun_adetField;

        private decimal gecerli_kdv_oraniField;

        private decimal birim_net_maliyetField;

        private decimal satis_net_maliyetField;

        private decimal toplam_maliyetField;

        private decimal toplam_satis_tutarField;

        private decimal net_karlilikField;

        private System.DateTime islem_tarihiField;

        private int kullanici_idField;

        private string kullanici_adiField;

        private decimal psfField;

        private int satis_tipiField;

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string satis_kalem_id = "satis_kalem_id";
            public const string satis_id = "satis_id";
            public const string urun_adet = "urun_adet";
            public const string gecerli_kdv_orani = "gecerli_kdv_orani";
            public const string birim_net_maliyet = "birim_net_maliyet";
            public const string satis_net_maliyet = "satis_net_maliyet";
            public const string toplam_maliyet = "toplam_maliyet";
            public const string toplam_satis_tutar = "toplam_satis_tutar";
            public const string net_karlilik = "net_karlilik";
            public const string islem_tarihi = "islem_tarihi";
            public const string kullanici_id = "kullanici_id";
            public const string kullanici_adi = "kullanici_adi";
            public const string psf = "psf";
            public const string satis_tipi = "satis_tipi";
        }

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_kalem_id
        {
            get
            {
                return this.satis_kalem_idField;
            }
            set
            {
                this.satis_kalem_idField = value;
                RaisePropertyChanged("satis_kalem_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_id
        {
            get
            {
                return this.satis_idField;
            }
            set
            {
                this.satis_idField = value;
                RaisePropertyChanged("satis_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_adet
        {
            get
            {
                return this.urun_adetField;
            }
            set
            {
                this.urun_adetField = value;
                RaisePropertyChanged("urun_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_kdv_orani
        {
            get
            {
                return this.gecerli_kdv_oraniField;
            }
            set
            {
                this.gecerli_kdv_oraniField = value;
                RaisePropertyChanged("gecerli_kdv_orani");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_net_maliyet
        {
            get
            {
                return this.birim_net_maliyetField;
            }
            set
            {
                this.birim_net_maliyetField = value;
                RaisePropertyChanged("birim_net_maliyet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_net_maliyet
        {
            get
            {
                return this.satis_net_maliyetField;
            }
            set
            {
                this.satis_net_maliyetField = value;
                RaisePropertyChanged("satis_net_maliyet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_maliyet
        {
            get
            {
                return this.toplam_maliyetField;
            }
            set
            {
                this.toplam_maliyetField = value;
                RaisePropertyChanged("toplam_maliyet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_satis_tutar
        {
            get
            {
                return this.toplam_satis_tutarField;
            }
            set
            {
                this.toplam_satis_tutarField = value;
                RaisePropertyChanged("toplam_satis_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_karlilik
        {
            get
            {
                return this.net_karlilikField;
            }
            set
            {
                this.net_karlilikField = value;
                RaisePropertyChanged("net_karlilik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id
        {
            get
            {
                return this.kullanici_idField;
            }
            set
            {
                this.kullanici_idField = value;
                RaisePropertyChanged("kullanici_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi
        {
            get
            {
                return this.kullanici_adiField;
            }
            set
            {
                this.kullanici_adiField = value;
                RaisePropertyChanged("kullanici_adi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf
        {
            get
            {
                return this.psfField;
            }
            set
            {
                this.psfField = value;
                RaisePropertyChanged("psf");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_tipi
        {
            get
            {
                return this.satis_tipiField;
            }
            set
            {
                this.satis_tipiField = value;
                RaisePropertyChanged("satis_tipi");
            }
        }
    }
}
