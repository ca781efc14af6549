namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class rpr_esdeger_grup_donemlik_bilgi : DataBaseTypes {
        private string esgrupField;
        
        private System.DateTime cur_monthField;
        
        private decimal birimoranField;
        
        private string urun_listeField;
        
        private long toplam_satis_adetiField;
        
        private decimal toplam_satis_tutariField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esgrup {
            get {
                return this.esgrupField;
            }
            set {
                this.esgrupField = value;
                this.RaisePropertyChanged("esgrup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime cur_month {
            get {
                return this.cur_monthField;
            }
            set {
                this.cur_monthField = value;
                this.RaisePropertyChanged("cur_month");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birimoran {
            get {
                return this.birimoranField;
            }
            set {
                this.birimoranField = value;
                this.RaisePropertyChanged("birimoran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_liste {
            get {
                return this.urun_listeField;
            }
            set {
                this.urun_listeField = value;
                this.RaisePropertyChanged("urun_liste");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long toplam_satis_adeti {
            get {
                return this.toplam_satis_adetiField;
            }
            set {
                this.toplam_satis_adetiField = value;
                this.RaisePropertyChanged("toplam_satis_adeti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_satis_tutari {
            get {
                return this.toplam_satis_tutariField;
            }
            set {
                this.toplam_satis_tutariField = value;
                this.RaisePropertyChanged("toplam_satis_tutari");
            }
        }
        
        public class ColumnNames
        {
            
            public const string esgrup = "esgrup";
            public const string cur_month = "cur_month";
            public const string birimoran = "birimoran";
            public const string urun_liste = "urun_liste";
            public const string toplam_satis_adeti = "toplam_satis_adeti";
            public const string toplam_satis_tutari = "toplam_satis_tutari";
        }
    }
}
