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
    public class hareketli_urun_rapor: DataBaseTypes
    {
        private int urun_idField;
        private int urun_miktarField;
        private int satis_adetField;
        private decimal toplam_karlilikField;
        private decimal birim_urun_karlilikField;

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

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string urun_miktar = "urun_miktar";
            public const string satis_adet = "satis_adet";
            public const string toplam_karlilik = "toplam_karlilik";
            public const string birim_urun_karlilik = "birim_urun_karlilik";
        }
    }
}
