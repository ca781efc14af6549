namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_medula_ilaclar : DataBaseTypes 
    {
        
        private int ambalaj_noField;

        private string barkodField;

        private string ilac_adiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ambalaj_no {
            get {
                return this.ambalaj_noField;
            }
            set {
                this.ambalaj_noField = value;
                this.RaisePropertyChanged("ambalaj_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string barkod {
            get {
                return this.barkodField;
            }
            set {
                this.barkodField = value;
                this.RaisePropertyChanged("barkod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilac_adi {
            get {
                return this.ilac_adiField;
            }
            set {
                this.ilac_adiField = value;
                this.RaisePropertyChanged("ilac_adi");
            }
        }

        public partial class ColumnNames
        {
            public const string ambalaj_no = "ambalaj_no";

            public const string barkod = "barkod";

            public const string ilac_adi = "ilac_adi";

        }
    }
}
