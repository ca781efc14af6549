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
    public class ralsarel_tbl_majistral_bilgi : DataBaseTypes {
        
        private int idField;
        
        private string barkodField;
        
        private string adiField;
        
        private string kullanimField;
        
        private decimal tutarField;
        
        private string raporField;
        
        private string preparat_turuField;
        
        private string bolunmus_tozlarField;
        
        private int bolunmus_tozlar_adetField;
        
        private string ambalaj_turuField;
        
        private string ambalaj_boyutField;
        
        private int ambalaj_adetField;
        
        private bool sterilField;
        
        private bool nobetField;
        
        private int doz1Field;
        
        private int doz2Field;
        
        private int periyotField;
        
        private string periyot_birimiField;
        
        private int satis_kalem_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string barkod {
            get {
                return this.barkodField;
            }
            set {
                this.barkodField = value;
                RaisePropertyChanged("barkod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
                RaisePropertyChanged("adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanim {
            get {
                return this.kullanimField;
            }
            set {
                this.kullanimField = value;
                RaisePropertyChanged("kullanim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor {
            get {
                return this.raporField;
            }
            set {
                this.raporField = value;
                RaisePropertyChanged("rapor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string preparat_turu {
            get {
                return this.preparat_turuField;
            }
            set {
                this.preparat_turuField = value;
                RaisePropertyChanged("preparat_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bolunmus_tozlar {
            get {
                return this.bolunmus_tozlarField;
            }
            set {
                this.bolunmus_tozlarField = value;
                RaisePropertyChanged("bolunmus_tozlar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bolunmus_tozlar_adet {
            get {
                return this.bolunmus_tozlar_adetField;
            }
            set {
                this.bolunmus_tozlar_adetField = value;
                RaisePropertyChanged("bolunmus_tozlar_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ambalaj_turu {
            get {
                return this.ambalaj_turuField;
            }
            set {
                this.ambalaj_turuField = value;
                RaisePropertyChanged("ambalaj_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ambalaj_boyut {
            get {
                return this.ambalaj_boyutField;
            }
            set {
                this.ambalaj_boyutField = value;
                RaisePropertyChanged("ambalaj_boyut");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ambalaj_adet {
            get {
                return this.ambalaj_adetField;
            }
            set {
                this.ambalaj_adetField = value;
                RaisePropertyChanged("ambalaj_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool steril {
            get {
                return this.sterilField;
            }
            set {
                this.sterilField = value;
                RaisePropertyChanged("steril");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool nobet {
            get {
                return this.nobetField;
            }
            set {
                this.nobetField = value;
                RaisePropertyChanged("nobet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doz1 {
            get {
                return this.doz1Field;
            }
            set {
                this.doz1Field = value;
                RaisePropertyChanged("doz1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doz2 {
            get {
                return this.doz2Field;
            }
            set {
                this.doz2Field = value;
                RaisePropertyChanged("doz2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periyot {
            get {
                return this.periyotField;
            }
            set {
                this.periyotField = value;
                RaisePropertyChanged("periyot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string periyot_birimi {
            get {
                return this.periyot_birimiField;
            }
            set {
                this.periyot_birimiField = value;
                RaisePropertyChanged("periyot_birimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_kalem_id {
            get {
                return this.satis_kalem_idField;
            }
            set {
                this.satis_kalem_idField = value;
                RaisePropertyChanged("satis_kalem_id");
            }
        }
        
        public class ColumnNames
        {
            
            public const string id = "id";
            
            public const string barkod = "barkod";
            
            public const string adi = "adi";
            
            public const string kullanim = "kullanim";
            
            public const string tutar = "tutar";
            
            public const string rapor = "rapor";
            
            public const string preparat_turu = "preparat_turu";
            
            public const string bolunmus_tozlar = "bolunmus_tozlar";
            
            public const string bolunmus_tozlar_adet = "bolunmus_tozlar_adet";
            
            public const string ambalaj_turu = "ambalaj_turu";
            
            public const string ambalaj_boyut = "ambalaj_boyut";
            
            public const string ambalaj_adet = "ambalaj_adet";
            
            public const string steril = "steril";
            
            public const string nobet = "nobet";
            
            public const string doz1 = "doz1";
            
            public const string doz2 = "doz2";
            
            public const string periyot = "periyot";
            
            public const string periyot_birimi = "periyot_birimi";
            
            public const string satis_kalem_id = "satis_kalem_id";
        }
    }
}

#pragma warning restore 1591
