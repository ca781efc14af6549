namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public  partial class ralsarel_tbl_gecmis_sayim_alt_sayim  : DataBaseTypes {
        
        private int idField;
        
        private int sayim_idField;
        
        private string alt_sayim_isimField;
        
        private bool depo_sayimiField;
        
        private System.DateTime son_kayit_tarihiField;
        
        private int kullanici_idField;
        
        private string kullanici_adiField;
        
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
        public int sayim_id {
            get {
                return this.sayim_idField;
            }
            set {
                this.sayim_idField = value;
                this.RaisePropertyChanged("sayim_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alt_sayim_isim {
            get {
                return this.alt_sayim_isimField;
            }
            set {
                this.alt_sayim_isimField = value;
                this.RaisePropertyChanged("alt_sayim_isim");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool depo_sayimi {
            get {
                return this.depo_sayimiField;
            }
            set {
                this.depo_sayimiField = value;
                this.RaisePropertyChanged("depo_sayimi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime son_kayit_tarihi {
            get {
                return this.son_kayit_tarihiField;
            }
            set {
                this.son_kayit_tarihiField = value;
                this.RaisePropertyChanged("son_kayit_tarihi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id {
            get {
                return this.kullanici_idField;
            }
            set {
                this.kullanici_idField = value;
                this.RaisePropertyChanged("kullanici_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi {
            get {
                return this.kullanici_adiField;
            }
            set {
                this.kullanici_adiField = value;
                this.RaisePropertyChanged("kullanici_adi");
            }
        }
        
        public class ColumnNames
        {
            public const string id = "id";
            public const string sayim_id = "sayim_id";
            public const string alt_sayim_isim = "alt_sayim_isim";
            public const string depo_sayimi = "depo_sayimi";
            public const string son_kayit_tarihi = "son_kayit_tarihi";
            public const string kullanici_id = "kullanici_id";
            public const string kullanici_adi = "kullanici_adi";
        }
    }
}
