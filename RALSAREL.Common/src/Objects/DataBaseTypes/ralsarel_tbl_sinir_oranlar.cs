namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_sinir_oranlar : DataBaseTypes
    {
        private int turField;

        private string grupField;

        private System.DateTime tarihField;

        private decimal eoField;

        private decimal enkfiyatField;

        private int eczuygulaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tur
        {
            get
            {
                return this.turField;
            }
            set
            {
                this.turField = value;
                RaisePropertyChanged("tur");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grup
        {
            get
            {
                return this.grupField;
            }
            set
            {
                this.grupField = value;
                RaisePropertyChanged("grup");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih
        {
            get
            {
                return this.tarihField;
            }
            set
            {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eo
        {
            get
            {
                return this.eoField;
            }
            set
            {
                this.eoField = value;
                RaisePropertyChanged("eo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal enkfiyat
        {
            get
            {
                return this.enkfiyatField;
            }
            set
            {
                this.enkfiyatField = value;
                RaisePropertyChanged("enkfiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int eczuygula
        {
            get
            {
                return this.eczuygulaField;
            }
            set
            {
                this.eczuygulaField = value;
                RaisePropertyChanged("eczuygula");
            }
        }

        public class ColumnNames
        {
            public const string tur = "tur";
            public const string grup = "grup";
            public const string tarih = "tarih";
            public const string eo = "eo";
            public const string enkfiyat = "enkfiyat";
            public const string eczuygula = "eczuygula";
        }
    }
}
