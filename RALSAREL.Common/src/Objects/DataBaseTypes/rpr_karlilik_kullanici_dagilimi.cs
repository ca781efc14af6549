namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class rpr_karlilik_kullanici_dagilimi : DataBaseTypes {
        private string kullanici_adiField;
        
        private decimal urun_toplam_satis_oraniField;
        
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
        public decimal urun_toplam_satis_orani {
            get {
                return this.urun_toplam_satis_oraniField;
            }
            set {
                this.urun_toplam_satis_oraniField = value;
                this.RaisePropertyChanged("urun_toplam_satis_orani");
            }
        }
        
        public class ColumnNames
        {
            
            public const string kullanici_adi = "kullanici_adi";
            public const string urun_toplam_satis_orani = "urun_toplam_satis_orani";
        }
    }
}
