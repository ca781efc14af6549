namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_sys_yazarkasa_settings : DataBaseTypes {
        private decimal yazarkasa_turuField;
        
        private string yazarkasa_ayarlarField;
        
        private bool fis_otomatik_basField;
        
        private int son_fis_numarasiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal yazarkasa_turu {
            get {
                return this.yazarkasa_turuField;
            }
            set {
                this.yazarkasa_turuField = value;
                this.RaisePropertyChanged("yazarkasa_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yazarkasa_ayarlar {
            get {
                return this.yazarkasa_ayarlarField;
            }
            set {
                this.yazarkasa_ayarlarField = value;
                this.RaisePropertyChanged("yazarkasa_ayarlar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fis_otomatik_bas {
            get {
                return this.fis_otomatik_basField;
            }
            set {
                this.fis_otomatik_basField = value;
                this.RaisePropertyChanged("fis_otomatik_bas");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int son_fis_numarasi {
            get {
                return this.son_fis_numarasiField;
            }
            set {
                this.son_fis_numarasiField = value;
                this.RaisePropertyChanged("son_fis_numarasi");
            }
        }
        public class ColumnNames {
            public const string yazarkasa_turu = "yazarkasa_turu";
            public const string yazarkasa_ayarlar = "yazarkasa_ayarlar";
            public const string fis_otomatik_bas = "fis_otomatik_bas";
            public const string son_fis_numarasi = "son_fis_numarasi";
        }
    }
}
