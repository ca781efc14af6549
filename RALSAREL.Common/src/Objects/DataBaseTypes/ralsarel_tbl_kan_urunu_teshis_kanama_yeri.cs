namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kan_urunu_teshis_kanama_yeri : DataBaseTypes
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
                RaisePropertyChanged("id");
            }
        }
        private int idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_id
        {
            get
            {
                return recete_idField;
            }
            set
            {
                recete_idField = value;
                RaisePropertyChanged("recete_id");
            }
        }
        private int recete_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return hasta_adiField;
            }
            set
            {
                hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }
        private string hasta_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get
            {
                return tcknField;
            }
            set
            {
                tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }
        private string tcknField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string teshis_kanama_yeri
        {
            get
            {
                return teshis_kanama_yeriField;
            }
            set
            {
                teshis_kanama_yeriField = value;
                RaisePropertyChanged("teshis_kanama_yeri");
            }
        }
        private string teshis_kanama_yeriField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarih
        {
            get
            {
                return recete_tarihField;
            }
            set
            {
                recete_tarihField = value;
                RaisePropertyChanged("recete_tarih");
            }
        }
        private System.DateTime recete_tarihField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protokol_no
        {
            get
            {
                return protokol_noField;
            }
            set
            {
                protokol_noField = value;
                RaisePropertyChanged("protokol_no");
            }
        }
        private string protokol_noField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu
        {
            get
            {
                return recete_turuField;
            }
            set
            {
                recete_turuField = value;
                RaisePropertyChanged("recete_turu");
            }
        }
        private string recete_turuField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string recete_id = "recete_id";
            public const string hasta_adi = "hasta_adi";
            public const string tckn = "tckn";
            public const string teshis_kanama_yeri = "teshis_kanama_yeri";
            public const string recete_tarih = "recete_tarih";
            public const string protokol_no = "protokol_no";
            public const string recete_turu = "recete_turu";
        }
    }
}
#pragma warning restore 1591
