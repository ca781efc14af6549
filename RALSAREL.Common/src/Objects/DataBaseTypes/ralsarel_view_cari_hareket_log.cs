namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_cari_hareket_log : DataBaseTypes {
        
        private int idField;
        
        private string carikisaadiField;
        
        private decimal borcField;
        
        private decimal alacakField;
        
        private int islem_tipiField;
        
        private int odeme_tipiField;
        
        private decimal tutarField;
        
        private decimal doviz_miktariField;
        
        private string doviz_turuField;
        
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
        public string carikisaadi {
            get {
                return this.carikisaadiField;
            }
            set {
                this.carikisaadiField = value;
                this.RaisePropertyChanged("carikisaadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc {
            get {
                return this.borcField;
            }
            set {
                this.borcField = value;
                this.RaisePropertyChanged("borc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak {
            get {
                return this.alacakField;
            }
            set {
                this.alacakField = value;
                this.RaisePropertyChanged("alacak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odeme_tipi {
            get {
                return this.odeme_tipiField;
            }
            set {
                this.odeme_tipiField = value;
                this.RaisePropertyChanged("odeme_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doviz_miktari {
            get {
                return this.doviz_miktariField;
            }
            set {
                this.doviz_miktariField = value;
                this.RaisePropertyChanged("doviz_miktari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doviz_turu {
            get {
                return this.doviz_turuField;
            }
            set {
                this.doviz_turuField = value;
                this.RaisePropertyChanged("doviz_turu");
            }
        }
        
        
        /// <summary>
        /// Used for type-safe references to data contract columns by Name
        /// </summary>
        public class ColumnNames {
            public const string id = "id";
            public const string carikisaadi = "carikisaadi";
            public const string borc = "borc";
            public const string alacak = "alacak";
            public const string islem_tipi = "islem_tipi";
            public const string odeme_tipi = "odeme_tipi";
            public const string tutar = "tutar";
            public const string doviz_miktari = "doviz_miktari";
            public const string doviz_turu = "doviz_turu";
        }
    }
}
