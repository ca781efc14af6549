namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class rpr_karlilik_urun_filtresi : DataBaseTypes {
        
        private decimal toplam_satis_tutariField;
        
        private decimal urun_toplam_satis_tutariField;
        
        private decimal urun_toplam_satis_oraniField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_satis_tutari {
            get {
                return this.toplam_satis_tutariField;
            }
            set {
                this.toplam_satis_tutariField = value;
                RaisePropertyChanged("toplam_satis_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_toplam_satis_tutari {
            get {
                return this.urun_toplam_satis_tutariField;
            }
            set {
                this.urun_toplam_satis_tutariField = value;
                RaisePropertyChanged("urun_toplam_satis_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_toplam_satis_orani {
            get {
                return this.urun_toplam_satis_oraniField;
            }
            set {
                this.urun_toplam_satis_oraniField = value;
                RaisePropertyChanged("urun_toplam_satis_orani");
            }
        }
        public class ColumnNames
        {
            public const string toplam_satis_tutari = "toplam_satis_tutari";
            public const string urun_toplam_satis_tutari = "urun_toplam_satis_tutari";
            public const string urun_toplam_satis_orani = "urun_toplam_satis_orani";
        }
    }
}
