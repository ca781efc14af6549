namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute("ralsarel_view_ek_barkod_karsilastir", Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_ek_barkod_karsilastir : DataBaseTypes {
        
        private int ek_urun_idField;
        
        private int urun_idField;
        
        private string ek_urun_adiField;
        
        private string urun_adiField;
        
        private string urun_barkodField;
        
        private string ek_urun_barkodField;

        private decimal fiyatField;

        private decimal ek_eczane_fiyatField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ek_urun_id {
            get {
                return this.ek_urun_idField;
            }
            set {
                this.ek_urun_idField = value;
                this.RaisePropertyChanged("ek_urun_id");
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
        public string ek_urun_adi {
            get {
                return this.ek_urun_adiField;
            }
            set {
                this.ek_urun_adiField = value;
                this.RaisePropertyChanged("ek_urun_adi");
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
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                this.RaisePropertyChanged("urun_barkod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ek_urun_barkod {
            get {
                return this.ek_urun_barkodField;
            }
            set {
                this.ek_urun_barkodField = value;
                this.RaisePropertyChanged("ek_urun_barkod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat {
            get {
                return fiyatField;
            }
            set {
                fiyatField = value;
                RaisePropertyChanged("fiyat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ek_eczane_fiyat {
            get {
                return ek_eczane_fiyatField;
            }
            set {
                ek_eczane_fiyatField = value;
                RaisePropertyChanged("ek_eczane_fiyat");
            }
        }

        public class ColumnNames
        {
            public const string ek_urun_id = "ek_urun_id";

            public const string urun_id = "urun_id";

            public const string ek_urun_adi = "ek_urun_adi";

            public const string urun_adi = "urun_adi";

            public const string urun_barkod = "urun_barkod";

            public const string ek_urun_barkod = "ek_urun_barkod";

            public const string fiyat = "fiyat";

            public const string ek_eczane_fiyat = "ek_eczane_fiyat";


        }
    }
}
