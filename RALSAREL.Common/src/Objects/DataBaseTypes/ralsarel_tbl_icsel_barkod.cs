#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using Newtonsoft.Json;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_icsel_barkod : DataBaseTypes {
        
        private int urun_idField;
        
        private int icsel_urun_idField;
        
        private int adetField;
        
        private decimal birim_maliyetField;
        
        private decimal birim_net_fiyatField;
        
        private decimal kdv_oranField;
        
        private decimal kdv_tutarField;
        
        private bool fatura_otomatik_yansitField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int icsel_urun_id {
            get {
                return this.icsel_urun_idField;
            }
            set {
                this.icsel_urun_idField = value;
                RaisePropertyChanged("icsel_urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet {
            get {
                return this.adetField;
            }
            set {
                this.adetField = value;
                RaisePropertyChanged("adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_maliyet {
            get {
                return this.birim_maliyetField;
            }
            set {
                this.birim_maliyetField = value;
                RaisePropertyChanged("birim_maliyet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_net_fiyat {
            get {
                return this.birim_net_fiyatField;
            }
            set {
                this.birim_net_fiyatField = value;
                RaisePropertyChanged("birim_net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_oran {
            get {
                return this.kdv_oranField;
            }
            set {
                this.kdv_oranField = value;
                RaisePropertyChanged("kdv_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar {
            get {
                return this.kdv_tutarField;
            }
            set {
                this.kdv_tutarField = value;
                RaisePropertyChanged("kdv_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fatura_otomatik_yansit {
            get {
                return this.fatura_otomatik_yansitField;
            }
            set {
                this.fatura_otomatik_yansitField = value;
                RaisePropertyChanged("fatura_otomatik_yansit");
            }
        }
        
        public class ColumnNames
        {
            
            public const string urun_id = "urun_id";
            
            public const string icsel_urun_id = "icsel_urun_id";
            
            public const string adet = "adet";
            
            public const string birim_maliyet = "birim_maliyet";
            
            public const string birim_net_fiyat = "birim_net_fiyat";
            
            public const string kdv_oran = "kdv_oran";
            
            public const string kdv_tutar = "kdv_tutar";
            
            public const string fatura_otomatik_yansit = "fatura_otomatik_yansit";
        }
    }
}

#pragma warning restore 1591
