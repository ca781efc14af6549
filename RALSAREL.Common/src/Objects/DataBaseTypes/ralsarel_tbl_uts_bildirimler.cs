namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_uts_bildirimler: DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        /// <remarks/>
        public string urun_barkodField;
        
        public string lot_noField;
        
        public string seri_noField;
        
        public int adetField;
        
        public string tcknField;
        
        public string kurum_noField;
        
        public string belge_noField;
        
        public System.DateTime islem_tarihiField;
        
        public string bildirim_tipiField;
        
        public int islem_tipiField;
        
        public int islem_idField;
        
        public int user_idField;
        
        public string bildirim_idField;
        
        public string eski_bildirim_idField;
        
        public string bildirim_cevap_tipiField;
        
        public string bildirim_cevap_mesajiField;
        
        public System.Nullable<System.DateTime> son_kullanma_tarihiField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod
        {
            get
            {
                return this.urun_barkodField;
            }
            set
            {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lot_no {
            get {
                return this.lot_noField;
            }
            set {
                this.lot_noField = value;
                RaisePropertyChanged("lot_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_no {
            get {
                return this.seri_noField;
            }
            set {
                this.seri_noField = value;
                RaisePropertyChanged("seri_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet {
            get {
                return this.adetField;
            }
            set {
                this.adetField = value;
                RaisePropertyChanged("adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_no {
            get {
                return this.kurum_noField;
            }
            set {
                this.kurum_noField = value;
                RaisePropertyChanged("kurum_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string belge_no {
            get {
                return this.belge_noField;
            }
            set {
                this.belge_noField = value;
                RaisePropertyChanged("belge_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bildirim_tipi {
            get {
                return this.bildirim_tipiField;
            }
            set {
                this.bildirim_tipiField = value;
                RaisePropertyChanged("bildirim_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id {
            get {
                return this.islem_idField;
            }
            set {
                this.islem_idField = value;
                RaisePropertyChanged("islem_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bildirim_id {
            get {
                return this.bildirim_idField;
            }
            set {
                this.bildirim_idField = value;
                RaisePropertyChanged("bildirim_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eski_bildirim_id {
            get {
                return this.eski_bildirim_idField;
            }
            set {
                this.eski_bildirim_idField = value;
                RaisePropertyChanged("eski_bildirim_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bildirim_cevap_tipi {
            get {
                return this.bildirim_cevap_tipiField;
            }
            set {
                this.bildirim_cevap_tipiField = value;
                RaisePropertyChanged("bildirim_cevap_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bildirim_cevap_mesaji {
            get {
                return this.bildirim_cevap_mesajiField;
            }
            set {
                this.bildirim_cevap_mesajiField = value;
                RaisePropertyChanged("bildirim_cevap_mesaji");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<System.DateTime> son_kullanma_tarihi {
            get {
                return this.son_kullanma_tarihiField;
            }
            set {
                this.son_kullanma_tarihiField = value;
                RaisePropertyChanged("son_kullanma_tarihi");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string lot_no = "lot_no";
            public const string seri_no = "seri_no";
            public const string adet = "adet";
            public const string tckn = "tckn";
            public const string kurum_no = "kurum_no";
            public const string belge_no = "belge_no";
            public const string islem_tarihi = "islem_tarihi";
            public const string bildirim_tipi = "bildirim_tipi";
            public const string islem_tipi = "islem_tipi";
            public const string islem_id = "islem_id";
            public const string user_id = "user_id";
            public const string bildirim_id = "bildirim_id";
            public const string eski_bildirim_id = "eski_bildirim_id";
            public const string bildirim_cevap_tipi = "bildirim_cevap_tipi";
            public const string bildirim_cevap_mesaji = "bildirim_cevap_mesaji";
            public const string son_kullanma_tarihi = "son_kullanma_tarihi";
        }
    }
}
