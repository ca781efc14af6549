namespace RALSAREL.Common.Objects.DataBaseTypes {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_satis_iade_fatura : DataBaseTypes {
        
        private int idField;
        
        private int cari_idField;
        
        private System.DateTime satis_tarihField;
        
        private decimal toplam_brut_fiyatField;
        
        private decimal toplam_net_tutarField;
        
        private decimal kdv_tutarField;
        
        private string yazarkasa_noField;
        
        private int satis_fatura_idField;

        private int user_idField;

        private int durumField;


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih {
            get {
                return this.satis_tarihField;
            }
            set {
                this.satis_tarihField = value;
                RaisePropertyChanged("satis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_tutar {
            get {
                return this.toplam_net_tutarField;
            }
            set {
                this.toplam_net_tutarField = value;
                RaisePropertyChanged("toplam_net_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar {
            get {
                return this.kdv_tutarField;
            }
            set {
                this.kdv_tutarField = value;
                RaisePropertyChanged("kdv_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yazarkasa_no {
            get {
                return this.yazarkasa_noField;
            }
            set {
                this.yazarkasa_noField = value;
                RaisePropertyChanged("yazarkasa_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
                RaisePropertyChanged("durum");
            }
        }

        public class ColumnNames
        {
            
            public const string id = "id";
            public const string cari_id = "cari_id";
            public const string satis_tarih = "satis_tarih";
            public const string toplam_brut_fiyat = "toplam_brut_fiyat";
            public const string toplam_net_tutar = "toplam_net_tutar";
            public const string kdv_tutar = "kdv_tutar";
            public const string yazarkasa_no = "yazarkasa_no";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string user_id = "user_id";
            public const string durum = "durum";
        }
    }

}
