#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    /// <summary>
    ///Bu c#, veritabanındaki 'ralsarel_tbl_takas_fatura_kalem_silinen' tablosunun c# C# karşılığıdır.
    ///</summary>
    ///
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_takas_fatura_kalem_silinen : DataBaseTypes
    {
        /// <summary>
        ///PRIMARY KEY, INT, 
        ///</summary>
        ///
        private int idField;

        /// <summary>
        ///NONE, INT, 
        ///</summary>
        ///
        private int takas_fatura_idField;

        /// <summary>
        ///NONE, INT, 
        ///</summary>
        ///
        private int urun_idField;

        /// <summary>
        ///NONE, INT, 
        ///</summary>
        ///
        private int adetField;

        /// <summary>
        ///NONE, DECIMAL, 
        ///</summary>
        ///
        private decimal birim_tutarField;

        /// <summary>
        ///NONE, DECIMAL, 
        ///</summary>
        ///
        private decimal toplam_tutarField;

        /// <summary>
        ///NONE, DECIMAL, 
        ///</summary>
        ///
        private decimal birim_depocu_fiyatField;

        /// <summary>
        ///NONE, DECIMAL, 
        ///</summary>
        ///
        private decimal birim_psf_tutarField;

        /// <summary>
        ///NONE, INT, 
        ///</summary>
        ///
        private int mf_adetField;

        /// <summary>
        ///NONE, DECIMAL, 
        ///</summary>
        ///
        private decimal birim_kamu_fiyatField;

        /// <summary>
        ///PRIMARY KEY, INT
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }

        /// <summary>
        ///NONE, INT
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_fatura_id
        {
            get
            {
                return this.takas_fatura_idField;
            }
            set
            {
                this.takas_fatura_idField = value;
                this.RaisePropertyChanged("takas_fatura_id");
            }
        }

        /// <summary>
        ///NONE, INT
        ///</summary>
        ///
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
                this.RaisePropertyChanged("urun_id");
            }
        }

        /// <summary>
        ///NONE, INT
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet
        {
            get
            {
                return this.adetField;
            }
            set
            {
                this.adetField = value;
                this.RaisePropertyChanged("adet");
            }
        }

        /// <summary>
        ///NONE, DECIMAL
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_tutar
        {
            get
            {
                return this.birim_tutarField;
            }
            set
            {
                this.birim_tutarField = value;
                this.RaisePropertyChanged("birim_tutar");
            }
        }

        /// <summary>
        ///NONE, DECIMAL
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tutar
        {
            get
            {
                return this.toplam_tutarField;
            }
            set
            {
                this.toplam_tutarField = value;
                this.RaisePropertyChanged("toplam_tutar");
            }
        }

        /// <summary>
        ///NONE, DECIMAL
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_depocu_fiyat
        {
            get
            {
                return this.birim_depocu_fiyatField;
            }
            set
            {
                this.birim_depocu_fiyatField = value;
                this.RaisePropertyChanged("birim_depocu_fiyat");
            }
        }

        /// <summary>
        ///NONE, DECIMAL
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_psf_tutar
        {
            get
            {
                return this.birim_psf_tutarField;
            }
            set
            {
                this.birim_psf_tutarField = value;
                this.RaisePropertyChanged("birim_psf_tutar");
            }
        }

        /// <summary>
        ///NONE, INT
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mf_adet
        {
            get
            {
                return this.mf_adetField;
            }
            set
            {
                this.mf_adetField = value;
                this.RaisePropertyChanged("mf_adet");
            }
        }

        /// <summary>
        ///NONE, DECIMAL
        ///</summary>
        ///
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_kamu_fiyat
        {
            get
            {
                return this.birim_kamu_fiyatField;
            }
            set
            {
                this.birim_kamu_fiyatField = value;
                this.RaisePropertyChanged("birim_kamu_fiyat");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string takas_fatura_id = "takas_fatura_id";
            public const string urun_id = "urun_id";
            public const string adet = "adet";
            public const string birim_tutar = "birim_tutar";
            public const string toplam_tutar = "toplam_tutar";
            public const string birim_depocu_fiyat = "birim_depocu_fiyat";
            public const string birim_psf_tutar = "birim_psf_tutar";
            public const string mf_adet = "mf_adet";
            public const string birim_kamu_fiyat = "birim_kamu_fiyat";
        }
    }
}

#pragma warning restore 1591
