namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    #pragma warning disable 1591
    
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_rpt_emanet_urun : DataBaseTypes {
        
        private long idField;
        
        private System.DateTime tarihField;
        
        private string kullaniciField;
        
        private int hasta_idField;
        
        private int urun_idField;
        
        private decimal psf_toplamField;
        
        private decimal kamu_toplamField;
        
        private System.DateTime vadeField;
        
        private string dosya_noField;
        
        private string telField;
        
        private string gsmField;
        
        private int kurum_idField;
        
        private int hasta_grupField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici {
            get {
                return this.kullaniciField;
            }
            set {
                this.kullaniciField = value;
                RaisePropertyChanged("kullanici");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }
        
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
        public decimal psf_toplam {
            get {
                return this.psf_toplamField;
            }
            set {
                this.psf_toplamField = value;
                RaisePropertyChanged("psf_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_toplam {
            get {
                return this.kamu_toplamField;
            }
            set {
                this.kamu_toplamField = value;
                RaisePropertyChanged("kamu_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade {
            get {
                return this.vadeField;
            }
            set {
                this.vadeField = value;
                RaisePropertyChanged("vade");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dosya_no {
            get {
                return this.dosya_noField;
            }
            set {
                this.dosya_noField = value;
                RaisePropertyChanged("dosya_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
                RaisePropertyChanged("tel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm {
            get {
                return this.gsmField;
            }
            set {
                this.gsmField = value;
                RaisePropertyChanged("gsm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_id {
            get {
                return this.kurum_idField;
            }
            set {
                this.kurum_idField = value;
                RaisePropertyChanged("kurum_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_grup {
            get {
                return this.hasta_grupField;
            }
            set {
                this.hasta_grupField = value;
                RaisePropertyChanged("hasta_grup");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string tarih = "tarih";
            public const string kullanici = "kullanici";
            public const string hasta_id = "hasta_id";
            public const string urun_id = "urun_id";
            public const string psf_toplam = "psf_toplam";
            public const string kamu_toplam = "kamu_toplam";
            public const string vade = "vade";
            public const string dosya_no = "dosya_no";
            public const string tel = "tel";
            public const string gsm = "gsm";
            public const string kurum_id = "kurum_id";
            public const string hasta_grup = "hasta_grup";
        }
    }
}
#pragma warning restore 1591
