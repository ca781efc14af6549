#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_mustahzar_uygulama_yol : DataBaseTypes {
        
        private string uygulama_yolu_adiField;
        
        private int urun_idField;
        
        private string kolay_adField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uygulama_yolu_adi {
            get {
                return this.uygulama_yolu_adiField;
            }
            set {
                this.uygulama_yolu_adiField = value;
                this.RaisePropertyChanged("uygulama_yolu_adi");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kolay_ad {
            get {
                return this.kolay_adField;
            }
            set {
                this.kolay_adField = value;
                this.RaisePropertyChanged("kolay_ad");
            }
        }

        /// <remarks/>
        public class ColumnNames {
            public const string uygulama_yolu_adi = "uygulama_yolu_adi";
            public const string urun_id = "urun_id";
            public const string kolay_ad = "kolay_ad";
        }
    }
}

#pragma warning restore 1591
