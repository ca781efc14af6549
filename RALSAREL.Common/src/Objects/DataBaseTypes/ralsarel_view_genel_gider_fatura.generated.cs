namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_genel_gider_fatura : DataBaseTypes {
        
        private int gg_fatura_idField;
        
        private int cari_idField;
        
        private System.DateTime fatura_tarihiField;
        
        private decimal toplam_tutarField;
        
        private string aciklamaField;
        
        private string fatura_noField;
        
        private int satis_fatura_idField;
        
        private decimal odenen_tutarField;
        
        private string cari_adiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gg_fatura_id {
            get {
                return this.gg_fatura_idField;
            }
            set {
                this.gg_fatura_idField = value;
                RaisePropertyChanged("gg_fatura_id");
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
        public System.DateTime fatura_tarihi {
            get {
                return this.fatura_tarihiField;
            }
            set {
                this.fatura_tarihiField = value;
                RaisePropertyChanged("fatura_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tutar {
            get {
                return this.toplam_tutarField;
            }
            set {
                this.toplam_tutarField = value;
                RaisePropertyChanged("toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no {
            get {
                return this.fatura_noField;
            }
            set {
                this.fatura_noField = value;
                RaisePropertyChanged("fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal odenen_tutar {
            get {
                return this.odenen_tutarField;
            }
            set {
                this.odenen_tutarField = value;
                RaisePropertyChanged("odenen_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_adi {
            get {
                return this.cari_adiField;
            }
            set {
                this.cari_adiField = value;
                RaisePropertyChanged("cari_adi");
            }
        }

        public class ColumnNames
        {
            public const string gg_fatura_id = "gg_fatura_id";
            public const string cari_id = "cari_id";
            public const string fatura_tarihi = "fatura_tarihi";
            public const string toplam_tutar = "toplam_tutar";
            public const string aciklama = "aciklama";
            public const string fatura_no = "fatura_no";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string odenen_tutar = "odenen_tutar";
            public const string cari_adi = "cari_adi";
        }
    }
}
