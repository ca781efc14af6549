namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_hasta_raporlar : DataBaseTypes {
        private int idField;
        
        private int hasta_idField;
        
        private string taniField;
        
        private string rapor_noField;
        
        private System.DateTime rapor_tarihiField;
        
        private System.DateTime rapor_bitis_tarihiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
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
        public string tani {
            get {
                return this.taniField;
            }
            set {
                this.taniField = value;
                this.RaisePropertyChanged("tani");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_no {
            get {
                return this.rapor_noField;
            }
            set {
                this.rapor_noField = value;
                this.RaisePropertyChanged("rapor_no");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime rapor_tarihi {
            get {
                return this.rapor_tarihiField;
            }
            set {
                this.rapor_tarihiField = value;
                this.RaisePropertyChanged("rapor_tarihi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime rapor_bitis_tarihi {
            get {
                return this.rapor_bitis_tarihiField;
            }
            set {
                this.rapor_bitis_tarihiField = value;
                this.RaisePropertyChanged("rapor_bitis_tarihi");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string hasta_id = "hasta_id";
            public const string tani = "tani";
            public const string rapor_no = "rapor_no";
            public const string rapor_tarihi = "rapor_tarihi";
            public const string rapor_bitis_tarihi = "rapor_bitis_tarihi";
        }
    }
}
