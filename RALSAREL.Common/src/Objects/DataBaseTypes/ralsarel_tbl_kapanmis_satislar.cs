namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kapanmis_satislar : DataBaseTypes {
        
        private int idField;
        
        private System.DateTime acilma_tarihiField;
        
        private System.DateTime kapanma_tarihiField;

        private int aktif_kullaniciField;

        private int hasta_idField;

        private int satis_tipiField;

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
        public System.DateTime acilma_tarihi {
            get {
                return this.acilma_tarihiField;
            }
            set {
                this.acilma_tarihiField = value;
                RaisePropertyChanged("acilma_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kapanma_tarihi {
            get {
                return this.kapanma_tarihiField;
            }
            set {
                this.kapanma_tarihiField = value;
                RaisePropertyChanged("kapanma_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int aktif_kullanici {
            get {
                return this.aktif_kullaniciField;
            }
            set {
                this.aktif_kullaniciField = value;
                RaisePropertyChanged("aktif_kullanici");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_tipi {
            get {
                return this.satis_tipiField;
            }
            set {
                this.satis_tipiField = value;
                RaisePropertyChanged("satis_tipi");
            }
        }

        public class ColumnNames {

            public const string id = "id";
            public const string acilma_tarihi = "acilma_tarihi";
            public const string kapanma_tarihi = "kapanma_tarihi";
            public const string aktif_kullanici = "aktif_kullanici";
            public const string hasta_id = "hasta_id";
            public const string satis_tipi = "satis_tipi";
        }
    }
}
