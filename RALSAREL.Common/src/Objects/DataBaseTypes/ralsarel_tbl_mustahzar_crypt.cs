namespace RALSAREL.Common.Objects.DataBaseTypes {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_mustahzar_crypt : DataBaseTypes {
        
        private int urun_idField;
        
        private sbyte[] urun_barkodField;
        
        private sbyte[] kamu_koduField;
        
        private sbyte[] urun_adiField;
        
        private sbyte[] aciklamaField;
        
        private sbyte[] medula_tanimField;

        private sbyte[] sgketkinkodField;


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("urun_barkod", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte[] urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kamu_kodu", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte[] kamu_kodu {
            get {
                return this.kamu_koduField;
            }
            set {
                this.kamu_koduField = value;
                RaisePropertyChanged("kamu_kodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("urun_adi", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte[] urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aciklama", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte[] aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("medula_tanim", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte[] medula_tanim {
            get {
                return this.medula_tanimField;
            }
            set {
                this.medula_tanimField = value;
                RaisePropertyChanged("medula_tanim");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sgketkinkod", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte[] sgketkinkod {
            get {
                return this.sgketkinkodField;
            }
            set {
                this.sgketkinkodField = value;
                RaisePropertyChanged("sgketkinkod");
            }
        }

        public class ColumnNames
        {
            
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string kamu_kodu = "kamu_kodu";
            public const string urun_adi = "urun_adi";
            public const string aciklama = "aciklama";
            public const string medula_tanim = "medula_tanim";
            public const string sgketkinkod = "sgketkinkod";
        }
    }

}
