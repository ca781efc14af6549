namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_qr_kod_its_hata : DataBaseTypes {
        
        private int idField;

        private int islem_tipiField;

        private System.DateTime islem_tarihiField;

        private string hata_koduField;

        private int hata_tipiField;

        private int qr_kod_idField;

        private string notification_idField;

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
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hata_kodu {
            get {
                return this.hata_koduField;
            }
            set {
                this.hata_koduField = value;
                RaisePropertyChanged("hata_kodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hata_tipi {
            get {
                return this.hata_tipiField;
            }
            set {
                this.hata_tipiField = value;
                RaisePropertyChanged("hata_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_kod_id {
            get {
                return this.qr_kod_idField;
            }
            set {
                this.qr_kod_idField = value;
                RaisePropertyChanged("qr_kod_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notification_id {
            get {
                return this.notification_idField;
            }
            set {
                this.notification_idField = value;
                RaisePropertyChanged("notification_id");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string islem_tipi = "islem_tipi";
            public const string islem_tarihi = "islem_tarihi";
            public const string hata_kodu = "hata_kodu";
            public const string hata_tipi = "hata_tipi";
            public const string qr_kod_id = "qr_kod_id";
            public const string notification_id = "notification_id";
        }
    }
}
