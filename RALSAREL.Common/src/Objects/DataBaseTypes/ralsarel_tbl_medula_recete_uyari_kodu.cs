namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_medula_recete_uyari_kodu: DataBaseTypes {
        
        private int idField;
        
        private int satis_idField;
        
        private string uyari_koduField;

        private int satis_fatura_kalem_idField;

        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_id {
            get {
                return this.satis_idField;
            }
            set {
                this.satis_idField = value;
                RaisePropertyChanged("satis_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyari_kodu {
            get {
                return this.uyari_koduField;
            }
            set {
                this.uyari_koduField = value;
                RaisePropertyChanged("uyari_kodu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_kalem_id
        {
            get
            {
                return this.satis_fatura_kalem_idField;
            }
            set
            {
                this.satis_fatura_kalem_idField = value;
                RaisePropertyChanged("satis_fatura_kalem_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_id = "satis_id";
            public const string uyari_kodu = "uyari_kodu";
            public const string satis_fatura_kalem_id = "satis_fatura_kalem_id";
        }
    }
}
