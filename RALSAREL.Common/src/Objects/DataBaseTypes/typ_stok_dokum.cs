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
    public class typ_stok_dokum : DataBaseTypes
    {

        private int urun_idField;

        private string urun_barkodField;

        private string urun_adiField;

        private int stok_miktariField;

        private decimal eczane_fiyatField;

        private string global_ticaret_numarasiField;

        private string seri_numarasiField;

        private string parti_numarasiField;

        private System.DateTime miadField;

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string urun_adi = "urun_adi";
            public const string stok_miktari = "stok_miktari";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string parti_numarasi = "parti_numarasi";
            public const string miad = "miad";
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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
    }
}
