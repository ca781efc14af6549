namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_nobet_bilgi : DataBaseTypes {
        
        private int idField;

        private System.DateTime baslangic_saatiField;

        private System.DateTime bitis_saatiField;

        private System.DateTime nobet_tarihField;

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
        public System.DateTime baslangic_saati {
            get {
                return this.baslangic_saatiField;
            }
            set {
                this.baslangic_saatiField = value;
                RaisePropertyChanged("baslangic_saati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bitis_saati {
            get {
                return this.bitis_saatiField;
            }
            set {
                this.bitis_saatiField = value;
                RaisePropertyChanged("bitis_saati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime nobet_tarih {
            get {
                return this.nobet_tarihField;
            }
            set {
                this.nobet_tarihField = value;
                RaisePropertyChanged("nobet_tarih");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string baslangic_saati = "baslangic_saati";
            public const string bitis_saati = "bitis_saati";
            public const string nobet_tarih = "nobet_tarih";
        }
    }
}
