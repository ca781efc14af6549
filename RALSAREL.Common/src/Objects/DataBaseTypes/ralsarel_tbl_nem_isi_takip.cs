#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_nem_isi_takip : DataBaseTypes {
        
        private int nesne_idField;
        
        private System.DateTime tarihField;
        
        private int nem_orani1Field;
        
        private decimal sicaklik1Field;
        
        private int nem_orani2Field;
        
        private decimal sicaklik2Field;
        
        private int nem_orani3Field;
        
        private decimal sicaklik3Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nesne_id {
            get {
                return this.nesne_idField;
            }
            set {
                this.nesne_idField = value;
                this.RaisePropertyChanged("nesne_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nem_orani1 {
            get {
                return this.nem_orani1Field;
            }
            set {
                this.nem_orani1Field = value;
                this.RaisePropertyChanged("nem_orani1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal sicaklik1 {
            get {
                return this.sicaklik1Field;
            }
            set {
                this.sicaklik1Field = value;
                this.RaisePropertyChanged("sicaklik1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nem_orani2 {
            get {
                return this.nem_orani2Field;
            }
            set {
                this.nem_orani2Field = value;
                this.RaisePropertyChanged("nem_orani2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal sicaklik2 {
            get {
                return this.sicaklik2Field;
            }
            set {
                this.sicaklik2Field = value;
                this.RaisePropertyChanged("sicaklik2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nem_orani3 {
            get {
                return this.nem_orani3Field;
            }
            set {
                this.nem_orani3Field = value;
                this.RaisePropertyChanged("nem_orani3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal sicaklik3 {
            get {
                return this.sicaklik3Field;
            }
            set {
                this.sicaklik3Field = value;
                this.RaisePropertyChanged("sicaklik3");
            }
        }

        public ralsarel_tbl_nem_isi_takip() {
        }

        public class ColumnNames {
            public const string nesne_id = "nesne_id";
            public const string tarih = "tarih";
            public const string nem_orani1 = "nem_orani1";
            public const string sicaklik1 = "sicaklik1";
            public const string nem_orani2 = "nem_orani2";
            public const string sicaklik2 = "sicaklik2";
            public const string nem_orani3 = "nem_orani3";
            public const string sicaklik3 = "sicaklik3";
        }
    }
}

#pragma warning restore 1591
