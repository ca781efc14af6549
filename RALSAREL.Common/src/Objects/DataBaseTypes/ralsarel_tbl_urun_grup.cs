namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_urun_grup : DataBaseTypes {
        
        private int idField;

        private int parentidField;

        private string grupadiField;

        private decimal kar_tutarField;

        private decimal kar_oranField;

        private bool miad_takipField;

        private int rx_kozmetik_grup_idField;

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
        public int parentid {
            get {
                return this.parentidField;
            }
            set {
                this.parentidField = value;
                RaisePropertyChanged("parentid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grupadi {
            get {
                return this.grupadiField;
            }
            set {
                this.grupadiField = value;
                RaisePropertyChanged("grupadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kar_tutar {
            get {
                return this.kar_tutarField;
            }
            set {
                this.kar_tutarField = value;
                RaisePropertyChanged("kar_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kar_oran {
            get {
                return this.kar_oranField;
            }
            set {
                this.kar_oranField = value;
                RaisePropertyChanged("kar_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool miad_takip {
            get {
                return this.miad_takipField;
            }
            set {
                this.miad_takipField = value;
                RaisePropertyChanged("miad_takip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int rx_kozmetik_grup_id {
            get {
                return this.rx_kozmetik_grup_idField;
            }
            set {
                this.rx_kozmetik_grup_idField = value;
                RaisePropertyChanged("rx_kozmetik_grup_id");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string parentid = "parentid";
            public const string grupadi = "grupadi";
            public const string kar_tutar = "kar_tutar";
            public const string kar_oran = "kar_oran";
            public const string miad_takip = "miad_takip";
            public const string rx_kozmetik_grup_id = "rx_kozmetik_grup_id";
        }
    }
}
