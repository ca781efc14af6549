namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_satis_iade_qr_kod : DataBaseTypes
    {

        private int idField;

        private int qr_code_idField;

        private int satis_iade_kalem_idField;

        private int urun_idField;

        private string global_ticaret_numarasiField;

        private System.DateTime miadField;

        private string parti_numarasiField;

        private string seri_numarasiField;

        private int satis_fatura_idField;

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
        public int qr_code_id
        {
            get
            {
                return this.qr_code_idField;
            }
            set
            {
                this.qr_code_idField = value;
                this.RaisePropertyChanged("qr_code_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_iade_kalem_id
        {
            get
            {
                return this.satis_iade_kalem_idField;
            }
            set
            {
                this.satis_iade_kalem_idField = value;
                this.RaisePropertyChanged("satis_iade_kalem_id");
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
        public string global_ticaret_numarasi
        {
            get
            {
                return this.global_ticaret_numarasiField;
            }
            set
            {
                this.global_ticaret_numarasiField = value;
                this.RaisePropertyChanged("global_ticaret_numarasi");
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
                this.RaisePropertyChanged("miad");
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
                this.RaisePropertyChanged("parti_numarasi");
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
                this.RaisePropertyChanged("seri_numarasi");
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
                this.RaisePropertyChanged("satis_fatura_id");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string qr_code_id = "qr_code_id";
            public const string satis_iade_kalem_id = "satis_iade_kalem_id";
            public const string urun_id = "urun_id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string satis_fatura_id = "satis_fatura_id";
        }
    }
}
