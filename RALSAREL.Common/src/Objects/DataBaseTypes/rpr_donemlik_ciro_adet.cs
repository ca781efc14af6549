namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class rpr_donemlik_ciro_adet : DataBaseTypes {
        private long son_ay_receteli_adetField;
        
        private long gecmis_ay_receteli_adetField;
        
        private long onceki_ay_receteli_adetField;
        
        private long donem_ilk_ay_receteli_adetField;
        
        private long gecmis_yil_receteli_adetField;
        
        private long son_ay_perakende_adetField;
        
        private long gecmis_ay_perakende_adetField;
        
        private long onceki_ay_perakende_adetField;
        
        private long donem_ilk_ay_perakende_adetField;
        
        private long gecmis_yil_perakende_adetField;
        
        private decimal son_ay_receteli_ciroField;
        
        private decimal gecmis_ay_receteli_ciroField;
        
        private decimal onceki_ay_receteli_ciroField;
        
        private decimal donem_ilk_ay_receteli_ciroField;
        
        private decimal gecmis_yil_receteli_ciroField;
        
        private decimal son_ay_perakende_ciroField;
        
        private decimal gecmis_ay_perakende_ciroField;
        
        private decimal onceki_ay_perakende_ciroField;
        
        private decimal donem_ilk_ay_perakende_ciroField;
        
        private decimal gecmis_yil_perakende_ciroField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long son_ay_receteli_adet {
            get {
                return this.son_ay_receteli_adetField;
            }
            set {
                this.son_ay_receteli_adetField = value;
                this.RaisePropertyChanged("son_ay_receteli_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long gecmis_ay_receteli_adet {
            get {
                return this.gecmis_ay_receteli_adetField;
            }
            set {
                this.gecmis_ay_receteli_adetField = value;
                this.RaisePropertyChanged("gecmis_ay_receteli_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long onceki_ay_receteli_adet {
            get {
                return this.onceki_ay_receteli_adetField;
            }
            set {
                this.onceki_ay_receteli_adetField = value;
                this.RaisePropertyChanged("onceki_ay_receteli_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long donem_ilk_ay_receteli_adet {
            get {
                return this.donem_ilk_ay_receteli_adetField;
            }
            set {
                this.donem_ilk_ay_receteli_adetField = value;
                this.RaisePropertyChanged("donem_ilk_ay_receteli_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long gecmis_yil_receteli_adet {
            get {
                return this.gecmis_yil_receteli_adetField;
            }
            set {
                this.gecmis_yil_receteli_adetField = value;
                this.RaisePropertyChanged("gecmis_yil_receteli_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long son_ay_perakende_adet {
            get {
                return this.son_ay_perakende_adetField;
            }
            set {
                this.son_ay_perakende_adetField = value;
                this.RaisePropertyChanged("son_ay_perakende_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long gecmis_ay_perakende_adet {
            get {
                return this.gecmis_ay_perakende_adetField;
            }
            set {
                this.gecmis_ay_perakende_adetField = value;
                this.RaisePropertyChanged("gecmis_ay_perakende_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long onceki_ay_perakende_adet {
            get {
                return this.onceki_ay_perakende_adetField;
            }
            set {
                this.onceki_ay_perakende_adetField = value;
                this.RaisePropertyChanged("onceki_ay_perakende_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long donem_ilk_ay_perakende_adet {
            get {
                return this.donem_ilk_ay_perakende_adetField;
            }
            set {
                this.donem_ilk_ay_perakende_adetField = value;
                this.RaisePropertyChanged("donem_ilk_ay_perakende_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long gecmis_yil_perakende_adet {
            get {
                return this.gecmis_yil_perakende_adetField;
            }
            set {
                this.gecmis_yil_perakende_adetField = value;
                this.RaisePropertyChanged("gecmis_yil_perakende_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_ay_receteli_ciro {
            get {
                return this.son_ay_receteli_ciroField;
            }
            set {
                this.son_ay_receteli_ciroField = value;
                this.RaisePropertyChanged("son_ay_receteli_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecmis_ay_receteli_ciro {
            get {
                return this.gecmis_ay_receteli_ciroField;
            }
            set {
                this.gecmis_ay_receteli_ciroField = value;
                this.RaisePropertyChanged("gecmis_ay_receteli_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal onceki_ay_receteli_ciro {
            get {
                return this.onceki_ay_receteli_ciroField;
            }
            set {
                this.onceki_ay_receteli_ciroField = value;
                this.RaisePropertyChanged("onceki_ay_receteli_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal donem_ilk_ay_receteli_ciro {
            get {
                return this.donem_ilk_ay_receteli_ciroField;
            }
            set {
                this.donem_ilk_ay_receteli_ciroField = value;
                this.RaisePropertyChanged("donem_ilk_ay_receteli_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecmis_yil_receteli_ciro {
            get {
                return this.gecmis_yil_receteli_ciroField;
            }
            set {
                this.gecmis_yil_receteli_ciroField = value;
                this.RaisePropertyChanged("gecmis_yil_receteli_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_ay_perakende_ciro {
            get {
                return this.son_ay_perakende_ciroField;
            }
            set {
                this.son_ay_perakende_ciroField = value;
                this.RaisePropertyChanged("son_ay_perakende_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecmis_ay_perakende_ciro {
            get {
                return this.gecmis_ay_perakende_ciroField;
            }
            set {
                this.gecmis_ay_perakende_ciroField = value;
                this.RaisePropertyChanged("gecmis_ay_perakende_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal onceki_ay_perakende_ciro {
            get {
                return this.onceki_ay_perakende_ciroField;
            }
            set {
                this.onceki_ay_perakende_ciroField = value;
                this.RaisePropertyChanged("onceki_ay_perakende_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal donem_ilk_ay_perakende_ciro {
            get {
                return this.donem_ilk_ay_perakende_ciroField;
            }
            set {
                this.donem_ilk_ay_perakende_ciroField = value;
                this.RaisePropertyChanged("donem_ilk_ay_perakende_ciro");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecmis_yil_perakende_ciro {
            get {
                return this.gecmis_yil_perakende_ciroField;
            }
            set {
                this.gecmis_yil_perakende_ciroField = value;
                this.RaisePropertyChanged("gecmis_yil_perakende_ciro");
            }
        }
        
        public class ColumnNames
        {
            
            public const string son_ay_receteli_adet = "son_ay_receteli_adet";
            public const string gecmis_ay_receteli_adet = "gecmis_ay_receteli_adet";
            public const string onceki_ay_receteli_adet = "onceki_ay_receteli_adet";
            public const string donem_ilk_ay_receteli_adet = "donem_ilk_ay_receteli_adet";
            public const string gecmis_yil_receteli_adet = "gecmis_yil_receteli_adet";
            public const string son_ay_perakende_adet = "son_ay_perakende_adet";
            public const string gecmis_ay_perakende_adet = "gecmis_ay_perakende_adet";
            public const string onceki_ay_perakende_adet = "onceki_ay_perakende_adet";
            public const string donem_ilk_ay_perakende_adet = "donem_ilk_ay_perakende_adet";
            public const string gecmis_yil_perakende_adet = "gecmis_yil_perakende_adet";
            public const string son_ay_receteli_ciro = "son_ay_receteli_ciro";
            public const string gecmis_ay_receteli_ciro = "gecmis_ay_receteli_ciro";
            public const string onceki_ay_receteli_ciro = "onceki_ay_receteli_ciro";
            public const string donem_ilk_ay_receteli_ciro = "donem_ilk_ay_receteli_ciro";
            public const string gecmis_yil_receteli_ciro = "gecmis_yil_receteli_ciro";
            public const string son_ay_perakende_ciro = "son_ay_perakende_ciro";
            public const string gecmis_ay_perakende_ciro = "gecmis_ay_perakende_ciro";
            public const string onceki_ay_perakende_ciro = "onceki_ay_perakende_ciro";
            public const string donem_ilk_ay_perakende_ciro = "donem_ilk_ay_perakende_ciro";
            public const string gecmis_yil_perakende_ciro = "gecmis_yil_perakende_ciro";
        }
    }
}
