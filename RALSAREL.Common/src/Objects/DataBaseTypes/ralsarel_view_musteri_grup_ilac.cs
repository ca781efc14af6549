using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Xml.Serialization;




namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_musteri_grup_ilac : DataBaseTypes
    {
        private string cari_adiField;

        private int hasta_cari_grup_idField;

        private string urun_adiField;

        private int satis_fatura_idField;

        private int urun_idField;

        private int verilen_adetField;

        private System.DateTime ilac_baslangic_tarihiField;

        private System.DateTime verilebilecegi_tarihField;

        private bool devamField;

        private string satis_turuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_adi
        {
            get
            {
                return this.cari_adiField;
            }
            set
            {
                this.cari_adiField = value;
                RaisePropertyChanged("cari_adi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_cari_grup_id
        {
            get
            {
                return this.hasta_cari_grup_idField;
            }
            set
            {
                this.hasta_cari_grup_idField = value;
                RaisePropertyChanged("hasta_cari_grup_id");
            }
        }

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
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
        public int verilen_adet
        {
            get
            {
                return this.verilen_adetField;
            }
            set
            {
                this.verilen_adetField = value;
                RaisePropertyChanged("verilen_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_baslangic_tarihi
        {
            get
            {
                return this.ilac_baslangic_tarihiField;
            }
            set
            {
                this.ilac_baslangic_tarihiField = value;
                RaisePropertyChanged("ilac_baslangic_tarihi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime verilebilecegi_tarih
        {
            get
            {
                return this.verilebilecegi_tarihField;
            }
            set
            {
                this.verilebilecegi_tarihField = value;
                RaisePropertyChanged("verilebilecegi_tarih");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool devam
        {
            get
            {
                return this.devamField;
            }
            set
            {
                this.devamField = value;
                RaisePropertyChanged("devam");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_turu
        {
            get
            {
                return this.satis_turuField;
            }
            set
            {
                this.satis_turuField = value;
                RaisePropertyChanged("satis_turu");
            }
        }

        public class ColumnNames
        {
            public const string cari_adi = "cari_adi";
            public const string hasta_cari_grup_id = "hasta_cari_grup_id";
            public const string urun_adi = "urun_adi";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string urun_id = "urun_id";
            public const string verilen_adet = "verilen_adet";
            public const string ilac_baslangic_tarihi = "ilac_baslangic_tarihi";
            public const string verilebilecegi_tarih = "verilebilecegi_tarih";
            public const string devam = "devam";
            public const string satis_turu = "satis_turu";
        }
    }
}
