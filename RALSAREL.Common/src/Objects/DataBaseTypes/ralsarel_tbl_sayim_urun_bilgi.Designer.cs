namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public  partial class ralsarel_tbl_sayim_urun_bilgi  : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private int alt_sayim_idField;
        
        private string urun_barkodField;
        
        private int stok_adetField;
        
        private int son_kullanici_idField;
        
        private string raf_yeriField;
        
        private bool karekodlu_sayimField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alt_sayim_id {
            get {
                return this.alt_sayim_idField;
            }
            set {
                this.alt_sayim_idField = value;
                this.RaisePropertyChanged("alt_sayim_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                this.RaisePropertyChanged("urun_barkod");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stok_adet {
            get {
                return this.stok_adetField;
            }
            set {
                this.stok_adetField = value;
                this.RaisePropertyChanged("stok_adet");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int son_kullanici_id {
            get {
                return this.son_kullanici_idField;
            }
            set {
                this.son_kullanici_idField = value;
                this.RaisePropertyChanged("son_kullanici_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string raf_yeri {
            get {
                return this.raf_yeriField;
            }
            set {
                this.raf_yeriField = value;
                this.RaisePropertyChanged("raf_yeri");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool karekodlu_sayim {
            get {
                return this.karekodlu_sayimField;
            }
            set {
                this.karekodlu_sayimField = value;
                this.RaisePropertyChanged("karekodlu_sayim");
            }
        }
        
        public class ColumnNames
        {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string alt_sayim_id = "alt_sayim_id";
            public const string urun_barkod = "urun_barkod";
            public const string stok_adet = "stok_adet";
            public const string son_kullanici_id = "son_kullanici_id";
            public const string raf_yeri = "raf_yeri";
            public const string karekodlu_sayim = "karekodlu_sayim";
        }
    }
}
