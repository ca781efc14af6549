namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_genel_gider_fatura_kalemler : DataBaseTypes
    {

        private int gg_fatura_kalem_idField;

        private int gg_fatura_idField;

        private string urun_adiField;

        private string icsel_miktarField;

        private int miktarField;

        private decimal tutarField;

        private int gg_kalem_idField;

        private decimal kdvField;

        private decimal toplam_tutarField;

        private decimal net_toplam_tutarField;

        private decimal net_tutarField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gg_fatura_kalem_id
        {
            get
            {
                return this.gg_fatura_kalem_idField;
            }
            set
            {
                this.gg_fatura_kalem_idField = value;
                base.RaisePropertyChanged("gg_fatura_kalem_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gg_fatura_id
        {
            get
            {
                return this.gg_fatura_idField;
            }
            set
            {
                this.gg_fatura_idField = value;
                base.RaisePropertyChanged("gg_fatura_id");
            }
        }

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
                base.RaisePropertyChanged("urun_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string icsel_miktar
        {
            get
            {
                return this.icsel_miktarField;
            }
            set
            {
                this.icsel_miktarField = value;
                base.RaisePropertyChanged("icsel_miktar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int miktar
        {
            get
            {
                return this.miktarField;
            }
            set
            {
                this.miktarField = value;
                base.RaisePropertyChanged("miktar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar
        {
            get
            {
                return this.tutarField;
            }
            set
            {
                this.tutarField = value;
                base.RaisePropertyChanged("tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gg_kalem_id
        {
            get
            {
                return this.gg_kalem_idField;
            }
            set
            {
                this.gg_kalem_idField = value;
                base.RaisePropertyChanged("gg_kalem_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv
        {
            get
            {
                return this.kdvField;
            }
            set
            {
                this.kdvField = value;
                base.RaisePropertyChanged("kdv");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tutar
        {
            get
            {
                return this.toplam_tutarField;
            }
            set
            {
                this.toplam_tutarField = value;
                base.RaisePropertyChanged("toplam_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_toplam_tutar
        {
            get
            {
                return this.net_toplam_tutarField;
            }
            set
            {
                this.net_toplam_tutarField = value;
                base.RaisePropertyChanged("net_toplam_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_tutar
        {
            get
            {
                return this.net_tutarField;
            }
            set
            {
                this.net_tutarField = value;
                base.RaisePropertyChanged("net_tutar");
            }
        }
    }

    public partial class ralsarel_tbl_genel_gider_fatura_kalemler
        : DataBaseTypes
    {
        public class ColumnNames
        {
            public const string gg_fatura_kalem_id = "gg_fatura_kalem_id";
            public const string gg_fatura_id = "gg_fatura_id";
            public const string urun_adi = "urun_adi";
            public const string icsel_miktar = "icsel_miktar";
            public const string miktar = "miktar";
            public const string tutar = "tutar";
            public const string gg_kalem_id = "gg_kalem_id";
            public const string kdv = "kdv";
            public const string toplam_tutar = "toplam_tutar";
            public const string net_toplam_tutar = "net_toplam_tutar";
            public const string net_tutar = "net_tutar";


        }
    }


}
