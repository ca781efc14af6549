#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_sayim_karekod_bilgi : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private int sayim_bilgi_idField;
        
        private int qr_kod_idField;
        
        private string global_ticaret_numarasiField;
        
        private System.DateTime miadField;
        
        private string parti_numarasiField;
        
        private string seri_numarasiField;
        
        private int bulundugu_yerField;
        
        private int giris_kullaniciField;
        
        private int durumField;
        
        private bool manuel_karekodField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sayim_bilgi_id {
            get {
                return this.sayim_bilgi_idField;
            }
            set {
                this.sayim_bilgi_idField = value;
                this.RaisePropertyChanged("sayim_bilgi_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_kod_id {
            get {
                return this.qr_kod_idField;
            }
            set {
                this.qr_kod_idField = value;
                this.RaisePropertyChanged("qr_kod_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi {
            get {
                return this.global_ticaret_numarasiField;
            }
            set {
                this.global_ticaret_numarasiField = value;
                this.RaisePropertyChanged("global_ticaret_numarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad {
            get {
                return this.miadField;
            }
            set {
                this.miadField = value;
                this.RaisePropertyChanged("miad");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi {
            get {
                return this.parti_numarasiField;
            }
            set {
                this.parti_numarasiField = value;
                this.RaisePropertyChanged("parti_numarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi {
            get {
                return this.seri_numarasiField;
            }
            set {
                this.seri_numarasiField = value;
                this.RaisePropertyChanged("seri_numarasi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bulundugu_yer {
            get {
                return this.bulundugu_yerField;
            }
            set {
                this.bulundugu_yerField = value;
                this.RaisePropertyChanged("bulundugu_yer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int giris_kullanici {
            get {
                return this.giris_kullaniciField;
            }
            set {
                this.giris_kullaniciField = value;
                this.RaisePropertyChanged("giris_kullanici");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
                this.RaisePropertyChanged("durum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool manuel_karekod {
            get {
                return this.manuel_karekodField;
            }
            set {
                this.manuel_karekodField = value;
                this.RaisePropertyChanged("manuel_karekod");
            }
        }

        public ralsarel_tbl_sayim_karekod_bilgi(){}

        public class ColumnNames {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string sayim_bilgi_id = "sayim_bilgi_id";
            public const string qr_kod_id = "qr_kod_id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string bulundugu_yer = "bulundugu_yer";
            public const string giris_kullanici = "giris_kullanici";
            public const string durum = "durum";
            public const string manuel_karekod = "manuel_karekod";
        }
    }
}

#pragma warning restore 1591
