namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_its_bildirim : DataBaseTypes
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
        public int qr_code_id
        {
            get
            {
                return qr_code_idField;
            }
            set
            {
                qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
            }
        }
        private int qr_code_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bildirim_tarih
        {
            get
            {
                return bildirim_tarihField;
            }
            set
            {
                bildirim_tarihField = value;
                RaisePropertyChanged("bildirim_tarih");
            }
        }
        private System.DateTime bildirim_tarihField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bildirim_tr_no
        {
            get
            {
                return bildirim_tr_noField;
            }
            set
            {
                bildirim_tr_noField = value;
                RaisePropertyChanged("bildirim_tr_no");
            }
        }
        private string bildirim_tr_noField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status_code
        {
            get
            {
                return status_codeField;
            }
            set
            {
                status_codeField = value;
                RaisePropertyChanged("status_code");
            }
        }
        private string status_codeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool succeed
        {
            get
            {
                return succeedField;
            }
            set
            {
                succeedField = value;
                RaisePropertyChanged("succeed");
            }
        }
        private bool succeedField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bildirim_tipi
        {
            get
            {
                return bildirim_tipiField;
            }
            set
            {
                bildirim_tipiField = value;
                RaisePropertyChanged("bildirim_tipi");
            }
        }
        private int bildirim_tipiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ignore
        {
            get
            {
                return ignoreField;
            }
            set
            {
                ignoreField = value;
                RaisePropertyChanged("ignore");
            }
        }
        private bool ignoreField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int oto_bildirim_id
        {
            get
            {
                return oto_bildirim_idField;
            }
            set
            {
                oto_bildirim_idField = value;
                RaisePropertyChanged("oto_bildirim_id");
            }
        }
        private int oto_bildirim_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_gln
        {
            get
            {
                return islem_glnField;
            }
            set
            {
                islem_glnField = value;
                RaisePropertyChanged("islem_gln");
            }
        }
        private string islem_glnField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no
        {
            get
            {
                return recete_noField;
            }
            set
            {
                recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }
        private string recete_noField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_id
        {
            get
            {
                return satis_idField;
            }
            set
            {
                satis_idField = value;
                RaisePropertyChanged("satis_id");
            }
        }
        private int satis_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eczane_kodu
        {
            get
            {
                return eczane_koduField;
            }
            set
            {
                eczane_koduField = value;
                RaisePropertyChanged("eczane_kodu");
            }
        }
        private string eczane_koduField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi
        {
            get
            {
                return seri_numarasiField;
            }
            set
            {
                seri_numarasiField = value;
                RaisePropertyChanged("seri_numarasi");
            }
        }
        private string seri_numarasiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi
        {
            get
            {
                return global_ticaret_numarasiField;
            }
            set
            {
                global_ticaret_numarasiField = value;
                RaisePropertyChanged("global_ticaret_numarasi");
            }
        }
        private string global_ticaret_numarasiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi
        {
            get
            {
                return parti_numarasiField;
            }
            set
            {
                parti_numarasiField = value;
                RaisePropertyChanged("parti_numarasi");
            }
        }
        private string parti_numarasiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return urun_idField;
            }
            set
            {
                urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        private int urun_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool manuel_bildirim
        {
            get
            {
                return manuel_bildirimField;
            }
            set
            {
                manuel_bildirimField = value;
                RaisePropertyChanged("manuel_bildirim");
            }
        }
        private bool manuel_bildirimField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_tckn
        {
            get
            {
                return hasta_tcknField;
            }
            set
            {
                hasta_tcknField = value;
                RaisePropertyChanged("hasta_tckn");
            }
        }
        private string hasta_tcknField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string qr_code_id = "qr_code_id";
            public const string bildirim_tarih = "bildirim_tarih";
            public const string bildirim_tr_no = "bildirim_tr_no";
            public const string status_code = "status_code";
            public const string succeed = "succeed";
            public const string bildirim_tipi = "bildirim_tipi";
            public const string ignore = "ignore";
            public const string oto_bildirim_id = "oto_bildirim_id";
            public const string islem_gln = "islem_gln";
            public const string recete_no = "recete_no";
            public const string satis_id = "satis_id";
            public const string eczane_kodu = "eczane_kodu";
            public const string seri_numarasi = "seri_numarasi";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string parti_numarasi = "parti_numarasi";
            public const string urun_id = "urun_id";
            public const string manuel_bildirim = "manuel_bildirim";
            public const string hasta_tckn = "hasta_tckn";
        }
    }
}
#pragma warning restore 1591
