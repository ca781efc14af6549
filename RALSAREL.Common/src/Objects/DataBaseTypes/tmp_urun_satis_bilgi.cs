namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class tmp_urun_satis_bilgi : DataBaseTypes {
        
        private int idField;
        
        private int islem_tipiField;
        
        private System.DateTime satis_tarihField;
        
        private int cari_idField;
        
        private string hasta_adiField;
        
        private decimal toplam_brut_fiyatField;
        
        private decimal toplam_kalem_brut_fiyatField;
        
        private string islem_noField;
        
        private int qr_code_idField;
        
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
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih {
            get {
                return this.satis_tarihField;
            }
            set {
                this.satis_tarihField = value;
                RaisePropertyChanged("satis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_kalem_brut_fiyat {
            get {
                return this.toplam_kalem_brut_fiyatField;
            }
            set {
                this.toplam_kalem_brut_fiyatField = value;
                RaisePropertyChanged("toplam_kalem_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                RaisePropertyChanged("islem_no");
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
        
        public class ColumnNames
        {
            public const string id = "id";
            public const string islem_tipi = "islem_tipi";
            public const string satis_tarih = "satis_tarih";
            public const string cari_id = "cari_id";
            public const string hasta_adi = "hasta_adi";
            public const string toplam_brut_fiyat = "toplam_brut_fiyat";
            public const string toplam_kalem_brut_fiyat = "toplam_kalem_brut_fiyat";
            public const string islem_no = "islem_no";
            public const string qr_code_id = "qr_code_id";
        }
    }
}
