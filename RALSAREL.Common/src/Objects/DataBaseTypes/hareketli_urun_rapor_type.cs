using System;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public class hareketli_urun_rapor_type: DataBaseTypes
    {
        private int urun_idField;
        private int urun_miktarField;
        private int satis_adetField;
        private decimal toplam_karlilikField;
        private decimal birim_urun_karlilikField;
        private string urun_adiField;
        private int stok_miktariField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get { return this.urun_idField; }
            set
            {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_miktar
        {
            get { return this.urun_miktarField; }
            set
            {
                this.urun_miktarField = value;
                this.RaisePropertyChanged("urun_miktar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_adet
        {
            get { return this.satis_adetField; }
            set
            {
                this.satis_adetField = value;
                this.RaisePropertyChanged("satis_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_karlilik
        {
            get { return this.toplam_karlilikField; }
            set
            {
                this.toplam_karlilikField = value;
                this.RaisePropertyChanged("toplam_karlilik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_urun_karlilik
        {
            get { return this.birim_urun_karlilikField; }
            set
            {
                this.birim_urun_karlilikField = value;
                this.RaisePropertyChanged("birim_urun_karlilik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi
        {
            get { return this.urun_adiField; }
            set
            {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stok_miktari
        {
            get { return this.stok_miktariField; }
            set
            {
                this.stok_miktariField = value;
                this.RaisePropertyChanged("stok_miktari");
            }
        }

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string urun_miktar = "urun_miktar";
            public const string satis_adet = "satis_adet";
            public const string toplam_karlilik = "toplam_karlilik";
            public const string birim_urun_karlilik = "birim_urun_karlilik";
            public const string urun_adi = "urun_adi";
            public const string stok_miktari = "stok_miktari";
        }
    }
}
