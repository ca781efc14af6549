namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]    
    public partial class ralsarel_tbl_ek_barkod : DataBaseTypes {
        
        private int urun_idField;

        private string urun_barkodField;

        private bool aktifField;

        private int idField;

        private int rx_kod_idField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif {
            get {
                return this.aktifField;
            }
            set {
                this.aktifField = value;
                RaisePropertyChanged("aktif");
            }
        }
        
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
        public int rx_kod_id {
            get {
                return this.rx_kod_idField;
            }
            set {
                this.rx_kod_idField = value;
                RaisePropertyChanged("rx_kod_id");
            }
        }

public partial class ColumnNames {
            
            public const string urun_id = "urun_id";
            
            public const string urun_barkod = "urun_barkod";
            
            public const string aktif = "aktif";
            
            public const string id = "id";
            
            public const string rx_kod_id = "rx_kod_id";
        }
    }
}
