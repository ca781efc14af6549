namespace RALSAREL.Common.Objects.DataBaseTypes {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_mustahzar_uygulama_yol : DataBaseTypes {
        
        private int idField;
        
        private string maddeField;
        
        private string nciField;
        
        private string aciklamaField;
        
        private string fdaField;
        
        private string saglik_bakanligiField;

        private string kolay_adField;


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string madde {
            get {
                return this.maddeField;
            }
            set {
                this.maddeField = value;
                RaisePropertyChanged("madde");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nci {
            get {
                return this.nciField;
            }
            set {
                this.nciField = value;
                RaisePropertyChanged("nci");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fda {
            get {
                return this.fdaField;
            }
            set {
                this.fdaField = value;
                RaisePropertyChanged("fda");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saglik_bakanligi {
            get {
                return this.saglik_bakanligiField;
            }
            set {
                this.saglik_bakanligiField = value;
                RaisePropertyChanged("saglik_bakanligi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kolay_ad {
            get {
                return this.kolay_adField;
            }
            set {
                this.kolay_adField = value;
                RaisePropertyChanged("kolay_ad");
            }
        }

        public class ColumnNames
        {
            
            public const string id = "id";
            public const string madde = "madde";
            public const string nci = "nci";
            public const string aciklama = "aciklama";
            public const string fda = "fda";
            public const string saglik_bakanligi = "saglik_bakanligi";
            public const string kolay_ad = "kolay_ad";
        }
    }

}
