namespace RALSAREL.Common.Objects.DataBaseTypes
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_medula_uyari_kodu_tanim: DataBaseTypes
    {

        private int idField;

        private string uyari_koduField;

        private string uyari_kodu_tanimField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyari_kodu
        {
            get
            {
                return this.uyari_koduField;
            }
            set
            {
                this.uyari_koduField = value;
                RaisePropertyChanged("uyari_kodu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyari_kodu_tanim
        {
            get
            {
                return this.uyari_kodu_tanimField;
            }
            set
            {
                this.uyari_kodu_tanimField = value;
                RaisePropertyChanged("uyari_kodu_tanim");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string uyari_kodu = "uyari_kodu";
            public const string uyari_kodu_tanim = "uyari_kodu_tanim";
        }
    }
}
