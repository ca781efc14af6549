namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_efatura_eslestirme : DataBaseTypes
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get
            {
                return cari_idField;
            }
            set
            {
                cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }
        private int cari_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string e_fatura_sistemi_kodu
        {
            get
            {
                return e_fatura_sistemi_koduField;
            }
            set
            {
                e_fatura_sistemi_koduField = value;
                RaisePropertyChanged("e_fatura_sistemi_kodu");
            }
        }
        private string e_fatura_sistemi_koduField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int e_fatura_sistem_id
        {
            get
            {
                return e_fatura_sistem_idField;
            }
            set
            {
                e_fatura_sistem_idField = value;
                RaisePropertyChanged("e_fatura_sistem_id");
            }
        }
        private int e_fatura_sistem_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int aktarim_tipi
        {
            get
            {
                return aktarim_tipiField;
            }
            set
            {
                aktarim_tipiField = value;
                RaisePropertyChanged("aktarim_tipi");
            }
        }
        private int aktarim_tipiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool xml_aktarim_aktif
        {
            get
            {
                return xml_aktarim_aktifField;
            }
            set
            {
                xml_aktarim_aktifField = value;
                RaisePropertyChanged("xml_aktarim_aktif");
            }
        }
        private bool xml_aktarim_aktifField;

        public class ColumnNames
        {
            public const string cari_id = "cari_id";
            public const string e_fatura_sistemi_kodu = "e_fatura_sistemi_kodu";
            public const string e_fatura_sistem_id = "e_fatura_sistem_id";
            public const string aktarim_tipi = "aktarim_tipi";
            public const string xml_aktarim_aktif = "xml_aktarim_aktif";
        }
    }
}
#pragma warning restore 1591
