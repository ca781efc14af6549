namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class _current_status : DataBaseTypes {
        
        private int idField;

        private string carikisaadiField;

        private int islem_tipiField;

        private decimal nakit_alinanField;

        private decimal kredi_karti_alinanField;

        private decimal cek_tutarField;

        private decimal senet_tutarField;

        private decimal doviz_miktariField;

        private string doviz_kuruField;

        private bool medulaliField;

        private decimal toplam_brut_fiyatField;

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
        public string carikisaadi {
            get {
                return this.carikisaadiField;
            }
            set {
                this.carikisaadiField = value;
                RaisePropertyChanged("carikisaadi");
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
        public decimal nakit_alinan {
            get {
                return this.nakit_alinanField;
            }
            set {
                this.nakit_alinanField = value;
                RaisePropertyChanged("nakit_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_alinan {
            get {
                return this.kredi_karti_alinanField;
            }
            set {
                this.kredi_karti_alinanField = value;
                RaisePropertyChanged("kredi_karti_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal cek_tutar {
            get {
                return this.cek_tutarField;
            }
            set {
                this.cek_tutarField = value;
                RaisePropertyChanged("cek_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal senet_tutar {
            get {
                return this.senet_tutarField;
            }
            set {
                this.senet_tutarField = value;
                RaisePropertyChanged("senet_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doviz_miktari {
            get {
                return this.doviz_miktariField;
            }
            set {
                this.doviz_miktariField = value;
                RaisePropertyChanged("doviz_miktari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doviz_kuru {
            get {
                return this.doviz_kuruField;
            }
            set {
                this.doviz_kuruField = value;
                RaisePropertyChanged("doviz_kuru");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool medulali {
            get {
                return this.medulaliField;
            }
            set {
                this.medulaliField = value;
                RaisePropertyChanged("medulali");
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
        public class ColumnNames {
            public const string id = "id";
            public const string carikisaadi = "carikisaadi";
            public const string islem_tipi = "islem_tipi";
            public const string nakit_alinan = "nakit_alinan";
            public const string kredi_karti_alinan = "kredi_karti_alinan";
            public const string cek_tutar = "cek_tutar";
            public const string senet_tutar = "senet_tutar";
            public const string doviz_miktari = "doviz_miktari";
            public const string doviz_kuru = "doviz_kuru";
            public const string medulali = "medulali";
            public const string toplam_brut_fiyat = "toplam_brut_fiyat";
        }
    }
}
