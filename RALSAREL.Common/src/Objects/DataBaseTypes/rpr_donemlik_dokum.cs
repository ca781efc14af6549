namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class rpr_donemlik_dokum : DataBaseTypes {
        private System.DateTime donemField;
        
        private long perakende_adetField;
        
        private long receteli_adetField;
        
        private long toplam_adetField;
        
        private decimal perakende_ciroField;
        
        private decimal receteli_ciroField;
        
        private decimal toplam_ciroField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime donem {
            get {
                return this.donemField;
            }
            set {
                this.donemField = value;
                this.RaisePropertyChanged("donem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long perakende_adet {
            get {
                return this.perakende_adetField;
            }
            set {
                this.perakende_adetField = value;
                this.RaisePropertyChanged("perakende_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long receteli_adet {
            get {
                return this.receteli_adetField;
            }
            set {
                this.receteli_adetField = value;
                this.RaisePropertyChanged("receteli_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long toplam_adet {
            get {
                return this.toplam_adetField;
            }
            set {
                this.toplam_adetField = value;
                this.RaisePropertyChanged("toplam_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_ciro {
            get {
                return this.perakende_ciroField;
            }
            set {
                this.perakende_ciroField = value;
                this.RaisePropertyChanged("perakende_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_ciro {
            get {
                return this.receteli_ciroField;
            }
            set {
                this.receteli_ciroField = value;
                this.RaisePropertyChanged("receteli_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_ciro {
            get {
                return this.toplam_ciroField;
            }
            set {
                this.toplam_ciroField = value;
                this.RaisePropertyChanged("toplam_ciro");
            }
        }
        
        public class ColumnNames
        {
            
            public const string donem = "donem";
            public const string perakende_adet = "perakende_adet";
            public const string receteli_adet = "receteli_adet";
            public const string toplam_adet = "toplam_adet";
            public const string perakende_ciro = "perakende_ciro";
            public const string receteli_ciro = "receteli_ciro";
            public const string toplam_ciro = "toplam_ciro";
        }
    }
}
