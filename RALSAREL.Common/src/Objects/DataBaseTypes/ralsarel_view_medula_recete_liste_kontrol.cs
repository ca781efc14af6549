#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_medula_recete_liste_kontrol : DataBaseTypes {
        
        private int idField;
        
        private int fatura_idField;
        
        private string islem_noField;
        
        private int not_idField;
        
        private bool kontrol_edildiField;
        
        private string erecete_noField;
        
        private string kullanici_adiField;
        
        private bool uyari_kontrolField;
        
        private int sonlandirilma_durumField;
        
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
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                this.RaisePropertyChanged("fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int not_id {
            get {
                return this.not_idField;
            }
            set {
                this.not_idField = value;
                this.RaisePropertyChanged("not_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kontrol_edildi {
            get {
                return this.kontrol_edildiField;
            }
            set {
                this.kontrol_edildiField = value;
                this.RaisePropertyChanged("kontrol_edildi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                this.RaisePropertyChanged("erecete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi {
            get {
                return this.kullanici_adiField;
            }
            set {
                this.kullanici_adiField = value;
                this.RaisePropertyChanged("kullanici_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool uyari_kontrol {
            get {
                return this.uyari_kontrolField;
            }
            set {
                this.uyari_kontrolField = value;
                this.RaisePropertyChanged("uyari_kontrol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sonlandirilma_durum {
            get {
                return this.sonlandirilma_durumField;
            }
            set {
                this.sonlandirilma_durumField = value;
                this.RaisePropertyChanged("sonlandirilma_durum");
            }
        }

        public class ColumnNames {

            public const string id = "id";

            public const string fatura_id = "fatura_id";

            public const string islem_no = "islem_no";

            public const string not_id = "not_id";

            public const string kontrol_edildi = "kontrol_edildi";

            public const string erecete_no = "erecete_no";

            public const string kullanici_adi = "kullanici_adi";

            public const string uyari_kontrol = "uyari_kontrol";

            public const string sonlandirilma_durum = "sonlandirilma_durum";
        }

    }
}

#pragma warning restore 1591
