namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public  partial class ralsarel_tbl_takas  : DataBaseTypes {
        
        private int idField;
        
        private int eczane_idField;
        
        private int urun_idField;
        
        private int takas_tipiField;
        
        private System.DateTime islem_tarihiField;
        
        private int adetField;
        
        private decimal birim_tutarField;
        
        private decimal toplam_tutarField;
        
        private bool mutabikField;
        
        private string islem_sahibiField;
        
        private decimal depocu_fiyatField;
        
        private decimal psf_tutarField;
        
        private int mutabakat_tipiField;
        
        private int qr_code_idField;
        
        private int mutabakat_idField;
        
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
        public int eczane_id {
            get {
                return this.eczane_idField;
            }
            set {
                this.eczane_idField = value;
                this.RaisePropertyChanged("eczane_id");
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
        public int takas_tipi {
            get {
                return this.takas_tipiField;
            }
            set {
                this.takas_tipiField = value;
                this.RaisePropertyChanged("takas_tipi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet {
            get {
                return this.adetField;
            }
            set {
                this.adetField = value;
                this.RaisePropertyChanged("adet");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_tutar {
            get {
                return this.birim_tutarField;
            }
            set {
                this.birim_tutarField = value;
                this.RaisePropertyChanged("birim_tutar");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tutar {
            get {
                return this.toplam_tutarField;
            }
            set {
                this.toplam_tutarField = value;
                this.RaisePropertyChanged("toplam_tutar");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool mutabik {
            get {
                return this.mutabikField;
            }
            set {
                this.mutabikField = value;
                this.RaisePropertyChanged("mutabik");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_sahibi {
            get {
                return this.islem_sahibiField;
            }
            set {
                this.islem_sahibiField = value;
                this.RaisePropertyChanged("islem_sahibi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat {
            get {
                return this.depocu_fiyatField;
            }
            set {
                this.depocu_fiyatField = value;
                this.RaisePropertyChanged("depocu_fiyat");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_tutar {
            get {
                return this.psf_tutarField;
            }
            set {
                this.psf_tutarField = value;
                this.RaisePropertyChanged("psf_tutar");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_tipi {
            get {
                return this.mutabakat_tipiField;
            }
            set {
                this.mutabakat_tipiField = value;
                this.RaisePropertyChanged("mutabakat_tipi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id {
            get {
                return this.qr_code_idField;
            }
            set {
                this.qr_code_idField = value;
                this.RaisePropertyChanged("qr_code_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_id {
            get {
                return this.mutabakat_idField;
            }
            set {
                this.mutabakat_idField = value;
                this.RaisePropertyChanged("mutabakat_id");
            }
        }
        
        public class ColumnNames
        {
            public const string id = "id";
            public const string eczane_id = "eczane_id";
            public const string urun_id = "urun_id";
            public const string takas_tipi = "takas_tipi";
            public const string islem_tarihi = "islem_tarihi";
            public const string adet = "adet";
            public const string birim_tutar = "birim_tutar";
            public const string toplam_tutar = "toplam_tutar";
            public const string mutabik = "mutabik";
            public const string islem_sahibi = "islem_sahibi";
            public const string depocu_fiyat = "depocu_fiyat";
            public const string psf_tutar = "psf_tutar";
            public const string mutabakat_tipi = "mutabakat_tipi";
            public const string qr_code_id = "qr_code_id";
            public const string mutabakat_id = "mutabakat_id";
        }
    }
}
