#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ralsarel_tmp_recete_kayit_rapor_zorunlu : DataBaseTypes {
        
        private string yilField;
        
        private string sira_noField;
        
        private string dr_adi_sicilnoField;
        
        private string tarihField;
        
        private string ilac_adiField;
        
        private string miktarField;
        
        private string tutarField;
        
        private string hasta_adi_tcknField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yil {
            get {
                return this.yilField;
            }
            set {
                this.yilField = value;
                RaisePropertyChanged("yil");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sira_no {
            get {
                return this.sira_noField;
            }
            set {
                this.sira_noField = value;
                RaisePropertyChanged("sira_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dr_adi_sicilno {
            get {
                return this.dr_adi_sicilnoField;
            }
            set {
                this.dr_adi_sicilnoField = value;
                RaisePropertyChanged("dr_adi_sicilno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilac_adi {
            get {
                return this.ilac_adiField;
            }
            set {
                this.ilac_adiField = value;
                RaisePropertyChanged("ilac_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string miktar {
            get {
                return this.miktarField;
            }
            set {
                this.miktarField = value;
                RaisePropertyChanged("miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi_tckn {
            get {
                return this.hasta_adi_tcknField;
            }
            set {
                this.hasta_adi_tcknField = value;
                RaisePropertyChanged("hasta_adi_tckn");
            }
        }
        
        public class ColumnNames {
            public const string yil = "yil";
            public const string sira_no = "sira_no";
            public const string dr_adi_sicilno = "dr_adi_sicilno";
            public const string tarih = "tarih";
            public const string ilac_adi = "ilac_adi";
            public const string miktar = "miktar";
            public const string tutar = "tutar";
            public const string hasta_adi_tckn = "hasta_adi_tckn";
        }
    }
}

#pragma warning restore 1591
