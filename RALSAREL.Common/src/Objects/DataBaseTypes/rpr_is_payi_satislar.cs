namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class rpr_is_payi_satislar : DataBaseTypes {
        private decimal perakende_satis_tutarField;
        
        private decimal receteli_tutarField;
        
        private long perakende_satis_adetField;
        
        private long receteli_adetField;
        
        private decimal perakende_satis_adet_oranField;
        
        private decimal receteli_satis_adet_oranField;
        
        private decimal perakende_satis_tutar_oranField;
        
        private decimal receteli_satis_tutar_oranField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_satis_tutar {
            get {
                return this.perakende_satis_tutarField;
            }
            set {
                this.perakende_satis_tutarField = value;
                this.RaisePropertyChanged("perakende_satis_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_tutar {
            get {
                return this.receteli_tutarField;
            }
            set {
                this.receteli_tutarField = value;
                this.RaisePropertyChanged("receteli_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long perakende_satis_adet {
            get {
                return this.perakende_satis_adetField;
            }
            set {
                this.perakende_satis_adetField = value;
                this.RaisePropertyChanged("perakende_satis_adet");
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
        public decimal perakende_satis_adet_oran {
            get {
                return this.perakende_satis_adet_oranField;
            }
            set {
                this.perakende_satis_adet_oranField = value;
                this.RaisePropertyChanged("perakende_satis_adet_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_satis_adet_oran {
            get {
                return this.receteli_satis_adet_oranField;
            }
            set {
                this.receteli_satis_adet_oranField = value;
                this.RaisePropertyChanged("receteli_satis_adet_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_satis_tutar_oran {
            get {
                return this.perakende_satis_tutar_oranField;
            }
            set {
                this.perakende_satis_tutar_oranField = value;
                this.RaisePropertyChanged("perakende_satis_tutar_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_satis_tutar_oran {
            get {
                return this.receteli_satis_tutar_oranField;
            }
            set {
                this.receteli_satis_tutar_oranField = value;
                this.RaisePropertyChanged("receteli_satis_tutar_oran");
            }
        }
        
        public class ColumnNames
        {
            
            public const string perakende_satis_tutar = "perakende_satis_tutar";
            public const string receteli_tutar = "receteli_tutar";
            public const string perakende_satis_adet = "perakende_satis_adet";
            public const string receteli_adet = "receteli_adet";
            public const string perakende_satis_adet_oran = "perakende_satis_adet_oran";
            public const string receteli_satis_adet_oran = "receteli_satis_adet_oran";
            public const string perakende_satis_tutar_oran = "perakende_satis_tutar_oran";
            public const string receteli_satis_tutar_oran = "receteli_satis_tutar_oran";
        }
    }
}
