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
    public class ralsarel_view_rpt_emanet_miad : DataBaseTypes {
        
        private long idField;
        
        private int satis_noField;
        
        private System.DateTime tarihField;
        
        private string kullaniciField;
        
        private int hasta_idField;
        
        private string hasta_adiField;
        
        private int urun_idField;
        
        private System.DateTime miadField;
        
        private decimal tutarField;
        
        private System.DateTime vadeField;
        
        private string dosya_noField;
        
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
        public int satis_no {
            get {
                return this.satis_noField;
            }
            set {
                this.satis_noField = value;
                RaisePropertyChanged("satis_no");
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
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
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
        public System.DateTime miad {
            get {
                return this.miadField;
            }
            set {
                this.miadField = value;
                RaisePropertyChanged("miad");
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

            public const string satis_no = "satis_no";

            public const string tarih = "tarih";

            public const string kullanici = "kullanici";

            public const string hasta_id = "hasta_id";

            public const string hasta_adi = "hasta_adi";

            public const string urun_id = "urun_id";

            public const string miad = "miad";

            public const string tutar = "tutar";

            public const string vade = "vade";

            public const string dosya_no = "dosya_no";

            public const string gsm = "gsm";

            public const string kurum_id = "kurum_id";

            public const string hasta_grup = "hasta_grup";
        }
    }
}
#pragma warning restore 1591
