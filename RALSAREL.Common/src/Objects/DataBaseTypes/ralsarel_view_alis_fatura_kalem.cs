namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_alis_fatura_kalem : DataBaseTypes
    {
        private int qr_code_idField;
        private int fatura_idField;
        private int fatura_kalem_idField;
        private string carikisaadiField;
        private int islem_tipiField;
        private int fatura_tipiField;
        private string fatura_noField;
        private System.DateTime fatura_tarihField;
        private string irsaliye_noField;
        private bool efatura_aktarimField;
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
                RaisePropertyChanged("qr_code_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id
        {
            get
            {
                return this.fatura_idField;
            }
            set
            {
                this.fatura_idField = value;
                RaisePropertyChanged("fatura_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_kalem_id
        {
            get
            {
                return this.fatura_kalem_idField;
            }
            set
            {
                this.fatura_kalem_idField = value;
                RaisePropertyChanged("fatura_kalem_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carikisaadi
        {
            get
            {
                return this.carikisaadiField;
            }
            set
            {
                this.carikisaadiField = value;
                RaisePropertyChanged("carikisaadi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_tipi
        {
            get
            {
                return this.fatura_tipiField;
            }
            set
            {
                this.fatura_tipiField = value;
                RaisePropertyChanged("fatura_tipi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no
        {
            get
            {
                return this.fatura_noField;
            }
            set
            {
                this.fatura_noField = value;
                RaisePropertyChanged("fatura_no");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarih
        {
            get
            {
                return this.fatura_tarihField;
            }
            set
            {
                this.fatura_tarihField = value;
                RaisePropertyChanged("fatura_tarih");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string irsaliye_no
        {
            get
            {
                return this.irsaliye_noField;
            }
            set
            {
                this.irsaliye_noField = value;
                RaisePropertyChanged("irsaliye_no");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool efatura_aktarim
        {
            get
            {
                return this.efatura_aktarimField;
            }
            set
            {
                this.efatura_aktarimField = value;
                RaisePropertyChanged("efatura_aktarim");
            }
        }

        public class ColumnNames
        {
            public const string qr_code_id = "qr_code_id";
            public const string fatura_id = "fatura_id";
            public const string fatura_kalem_id = "fatura_kalem_id";
            public const string carikisaadi = "carikisaadi";
            public const string islem_tipi = "islem_tipi";
            public const string fatura_tipi = "fatura_tipi";
            public const string fatura_no = "fatura_no";
            public const string fatura_tarih = "fatura_tarih";
            public const string irsaliye_no = "irsaliye_no";
            public const string efatura_aktarim = "efatura_aktarim";
        }
    }
}
