namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_its_bildirim_hatali : DataBaseTypes {
        private int idField;
        
        private int qr_code_idField;
        
        private System.DateTime bildirim_tarihField;
        
        private string bildirim_tr_noField;
        
        private string status_codeField;
        
        private bool succeedField;
        
        private int bildirim_tipiField;
        
        private bool ignoreField;

        private int oto_bildirim_idField;

        private string islem_glnField;

        private string global_ticaret_numarasiField;

        private System.DateTime miadField;

        private string parti_numarasiField;

        private string seri_numarasiField;

        private int urun_idField;

        private string recete_noField;

        private int satis_idField;

        private string eczane_koduField;

        private string urun_adiField;

        private System.Nullable<int> deaktivasyon_tipiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id {
            get {
                return this.qr_code_idField;
            }
            set {
                this.qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bildirim_tarih {
            get {
                return this.bildirim_tarihField;
            }
            set {
                this.bildirim_tarihField = value;
                RaisePropertyChanged("bildirim_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bildirim_tr_no {
            get {
                return this.bildirim_tr_noField;
            }
            set {
                this.bildirim_tr_noField = value;
                RaisePropertyChanged("bildirim_tr_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status_code {
            get {
                return this.status_codeField;
            }
            set {
                this.status_codeField = value;
                RaisePropertyChanged("status_code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool succeed {
            get {
                return this.succeedField;
            }
            set {
                this.succeedField = value;
                RaisePropertyChanged("succeed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bildirim_tipi {
            get {
                return this.bildirim_tipiField;
            }
            set {
                this.bildirim_tipiField = value;
                RaisePropertyChanged("bildirim_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ignore {
            get {
                return this.ignoreField;
            }
            set {
                this.ignoreField = value;
                RaisePropertyChanged("ignore");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int oto_bildirim_id {
            get {
                return this.oto_bildirim_idField;
            }
            set {
                this.oto_bildirim_idField = value;
                RaisePropertyChanged("oto_bildirim_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_gln {
            get {
                return this.islem_glnField;
            }
            set {
                this.islem_glnField = value;
                RaisePropertyChanged("islem_gln");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi {
            get {
                return this.global_ticaret_numarasiField;
            }
            set {
                this.global_ticaret_numarasiField = value;
                RaisePropertyChanged("global_ticaret_numarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad {
            get {
                return this.miadField;
            }
            set {
                this.miadField = value;
                RaisePropertyChanged("miad");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi {
            get {
                return this.parti_numarasiField;
            }
            set {
                this.parti_numarasiField = value;
                RaisePropertyChanged("parti_numarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi {
            get {
                return this.seri_numarasiField;
            }
            set {
                this.seri_numarasiField = value;
                RaisePropertyChanged("seri_numarasi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_id {
            get {
                return this.satis_idField;
            }
            set {
                this.satis_idField = value;
                RaisePropertyChanged("satis_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eczane_kodu {
            get {
                return this.eczane_koduField;
            }
            set {
                this.eczane_koduField = value;
                RaisePropertyChanged("eczane_kodu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> deaktivasyon_tipi {
            get {
                return this.deaktivasyon_tipiField;
            }
            set {
                this.deaktivasyon_tipiField = value;
                RaisePropertyChanged("deaktivasyon_tipi");
            }
        }

        #region "Columns"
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
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string urun_id = "urun_id";
            public const string recete_no = "recete_no";
            public const string satis_id = "satis_id";
            public const string eczane_kodu = "eczane_kodu";
            public const string urun_adi = "urun_adi";
            public const string deaktivasyon_tipi = "deaktivasyon_tipi";
        }
        #endregion "Columns"
    }
}
