namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class rpr_karlilik_satislar : DataBaseTypes {
        private decimal perakende_toplam_karField;
        
        private decimal receteli_toplam_karField;
        
        private decimal perakende_kar_oraniField;
        
        private decimal receteli_kar_oraniField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_toplam_kar {
            get {
                return this.perakende_toplam_karField;
            }
            set {
                this.perakende_toplam_karField = value;
                this.RaisePropertyChanged("perakende_toplam_kar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_toplam_kar {
            get {
                return this.receteli_toplam_karField;
            }
            set {
                this.receteli_toplam_karField = value;
                this.RaisePropertyChanged("receteli_toplam_kar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_kar_orani {
            get {
                return this.perakende_kar_oraniField;
            }
            set {
                this.perakende_kar_oraniField = value;
                this.RaisePropertyChanged("perakende_kar_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_kar_orani {
            get {
                return this.receteli_kar_oraniField;
            }
            set {
                this.receteli_kar_oraniField = value;
                this.RaisePropertyChanged("receteli_kar_orani");
            }
        }
        
        public class ColumnNames
        {
            
            public const string perakende_toplam_kar = "perakende_toplam_kar";
            public const string receteli_toplam_kar = "receteli_toplam_kar";
            public const string perakende_kar_orani = "perakende_kar_orani";
            public const string receteli_kar_orani = "receteli_kar_orani";
        }
    }
}
