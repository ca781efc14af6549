namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_kapanmis_satis_kalem : DataBaseTypes
    {

        private int idField;

        private int urun_idField;

        private int urun_adetField;

        private decimal psf_tutarField;

        private decimal kamu_fiyatField;

        private decimal fiyat_farkField;

        private int kapanmis_satis_fatura_idField;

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
                this.RaisePropertyChanged("id");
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
                this.RaisePropertyChanged("urun_id");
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
                this.RaisePropertyChanged("urun_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_tutar
        {
            get
            {
                return this.psf_tutarField;
            }
            set
            {
                this.psf_tutarField = value;
                this.RaisePropertyChanged("psf_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_fiyat
        {
            get
            {
                return this.kamu_fiyatField;
            }
            set
            {
                this.kamu_fiyatField = value;
                this.RaisePropertyChanged("kamu_fiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat_fark
        {
            get
            {
                return this.fiyat_farkField;
            }
            set
            {
                this.fiyat_farkField = value;
                this.RaisePropertyChanged("fiyat_fark");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kapanmis_satis_fatura_id
        {
            get
            {
                return this.kapanmis_satis_fatura_idField;
            }
            set
            {
                this.kapanmis_satis_fatura_idField = value;
                this.RaisePropertyChanged("kapanmis_satis_fatura_id");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string urun_adet = "urun_adet";
            public const string psf_tutar = "psf_tutar";
            public const string kamu_fiyat = "kamu_fiyat";
            public const string fiyat_fark = "fiyat_fark";
            public const string kapanmis_satis_fatura_id = "kapanmis_satis_fatura_id";
        }
    }
}
