namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute("ralsarel_view_doktor_satis_liste", Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_doktor_satis_liste : DataBaseTypes {
        
        private int recete_idField;
        
        private int fatura_idField;
        
        private string islem_noField;
        
        private int doktor_idField;
        
        private string doktorField;
        
        private int hasta_idField;
        
        private string hastaField;
        
        private System.DateTime recete_tarihiField;
        
        private int kalem_idField;
        
        private int urun_idField;
        
        private string urun_adiField;
        
        private int verilen_adetField;
        
        private decimal net_birim_tutarField;
        
        private decimal brut_birim_tutarField;
        
        private decimal toplam_brutField;
        
        private decimal toplam_netField;
        
        private int stok_miktariField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_id {
            get {
                return this.recete_idField;
            }
            set {
                this.recete_idField = value;
                this.RaisePropertyChanged("recete_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                this.RaisePropertyChanged("fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doktor_id {
            get {
                return this.doktor_idField;
            }
            set {
                this.doktor_idField = value;
                this.RaisePropertyChanged("doktor_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor {
            get {
                return this.doktorField;
            }
            set {
                this.doktorField = value;
                this.RaisePropertyChanged("doktor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta {
            get {
                return this.hastaField;
            }
            set {
                this.hastaField = value;
                this.RaisePropertyChanged("hasta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                this.RaisePropertyChanged("recete_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kalem_id {
            get {
                return this.kalem_idField;
            }
            set {
                this.kalem_idField = value;
                this.RaisePropertyChanged("kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_adet {
            get {
                return this.verilen_adetField;
            }
            set {
                this.verilen_adetField = value;
                this.RaisePropertyChanged("verilen_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_birim_tutar {
            get {
                return this.net_birim_tutarField;
            }
            set {
                this.net_birim_tutarField = value;
                this.RaisePropertyChanged("net_birim_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal brut_birim_tutar {
            get {
                return this.brut_birim_tutarField;
            }
            set {
                this.brut_birim_tutarField = value;
                this.RaisePropertyChanged("brut_birim_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut {
            get {
                return this.toplam_brutField;
            }
            set {
                this.toplam_brutField = value;
                this.RaisePropertyChanged("toplam_brut");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net {
            get {
                return this.toplam_netField;
            }
            set {
                this.toplam_netField = value;
                this.RaisePropertyChanged("toplam_net");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stok_miktari {
            get {
                return this.stok_miktariField;
            }
            set {
                this.stok_miktariField = value;
                this.RaisePropertyChanged("stok_miktari");
            }
        }

        public class ColumnNames
        {
            public const string recete_id = "recete_id";

            public const string fatura_id = "fatura_id";

            public const string islem_no = "islem_no";

            public const string doktor_id = "doktor_id";

            public const string doktor = "doktor";

            public const string hasta_id = "hasta_id";

            public const string hasta = "hasta";

            public const string recete_tarihi = "recete_tarihi";

            public const string kalem_id = "kalem_id";

            public const string urun_id = "urun_id";

            public const string urun_adi = "urun_adi";

            public const string verilen_adet = "verilen_adet";

            public const string net_birim_tutar = "net_birim_tutar";

            public const string brut_birim_tutar = "brut_birim_tutar";

            public const string toplam_brut = "toplam_brut";

            public const string toplam_net = "toplam_net";

            public const string stok_miktari = "stok_miktari";
        }
    }
}
