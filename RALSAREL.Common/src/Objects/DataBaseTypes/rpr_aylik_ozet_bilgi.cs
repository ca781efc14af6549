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
    public class rpr_aylik_ozet_bilgi: DataBaseTypes
    {
        private DateTime tarihField;
        private long receteli_islem_adetField;
        private long perakende_islem_adetField;
        private long toplam_islem_adetField;
        private decimal receteli_islem_tutarField;
        private decimal perakende_islem_tutarField;
        private decimal toplam_islem_tutarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateTime tarih
        {
            get { return this.tarihField; }
            set
            {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long receteli_islem_adet
        {
            get { return this.receteli_islem_adetField; }
            set
            {
                this.receteli_islem_adetField = value;
                this.RaisePropertyChanged("receteli_islem_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long perakende_islem_adet
        {
            get { return this.perakende_islem_adetField; }
            set
            {
                this.perakende_islem_adetField = value;
                this.RaisePropertyChanged("perakende_islem_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long toplam_islem_adet
        {
            get { return this.toplam_islem_adetField; }
            set
            {
                this.toplam_islem_adetField = value;
                this.RaisePropertyChanged("toplam_islem_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_islem_tutar
        {
            get { return this.receteli_islem_tutarField; }
            set
            {
                this.receteli_islem_tutarField = value;
                this.RaisePropertyChanged("receteli_islem_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_islem_tutar
        {
            get { return this.perakende_islem_tutarField; }
            set
            {
                this.perakende_islem_tutarField = value;
                this.RaisePropertyChanged("perakende_islem_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_islem_tutar
        {
            get { return this.toplam_islem_tutarField; }
            set
            {
                this.toplam_islem_tutarField = value;
                this.RaisePropertyChanged("toplam_islem_tutar");
            }
        }

        public class ColumnNames
        {
            public const string tarih = "tarih";
            public const string receteli_islem_adet = "receteli_islem_adet";
            public const string perakende_islem_adet = "perakende_islem_adet";
            public const string toplam_islem_adet = "toplam_islem_adet";
            public const string receteli_islem_tutar = "receteli_islem_tutar";
            public const string perakende_islem_tutar = "perakende_islem_tutar";
            public const string toplam_islem_tutar = "toplam_islem_tutar";
        }
    }
}
