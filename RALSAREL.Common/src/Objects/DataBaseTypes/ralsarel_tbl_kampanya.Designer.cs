namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public  partial class ralsarel_tbl_kampanya  : DataBaseTypes {
        
        private int idField;
        
        private string adiField;
        
        private bool kampanya_urun_kaynakField;
        
        private int urun_grup_idField;
        
        private int asgari_adetField;
        
        private decimal iskonto_oranField;
        
        private decimal asgari_tutarField;
        
        private decimal iskonto_tutarField;
        
        private int toplam_adetField;
        
        private decimal toplam_tutarField;
        
        private System.DateTime baslangic_tarihiField;
        
        private System.DateTime bitis_tarihiField;
        
        private bool bitis_tarihi_varmiField;
        
        private int mevcut_adetField;
        
        private decimal mevcut_tutarField;
        
        private string kampanya_notuField;
        
        private string kampanya_fiyatgor_notuField;
        
        private int kampanya_tipField;
        
        private int puan_oranField;
        
        private int puan_tutarField;
        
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
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
                this.RaisePropertyChanged("adi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kampanya_urun_kaynak {
            get {
                return this.kampanya_urun_kaynakField;
            }
            set {
                this.kampanya_urun_kaynakField = value;
                this.RaisePropertyChanged("kampanya_urun_kaynak");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_grup_id {
            get {
                return this.urun_grup_idField;
            }
            set {
                this.urun_grup_idField = value;
                this.RaisePropertyChanged("urun_grup_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int asgari_adet {
            get {
                return this.asgari_adetField;
            }
            set {
                this.asgari_adetField = value;
                this.RaisePropertyChanged("asgari_adet");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskonto_oran {
            get {
                return this.iskonto_oranField;
            }
            set {
                this.iskonto_oranField = value;
                this.RaisePropertyChanged("iskonto_oran");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal asgari_tutar {
            get {
                return this.asgari_tutarField;
            }
            set {
                this.asgari_tutarField = value;
                this.RaisePropertyChanged("asgari_tutar");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskonto_tutar {
            get {
                return this.iskonto_tutarField;
            }
            set {
                this.iskonto_tutarField = value;
                this.RaisePropertyChanged("iskonto_tutar");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toplam_adet {
            get {
                return this.toplam_adetField;
            }
            set {
                this.toplam_adetField = value;
                this.RaisePropertyChanged("toplam_adet");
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
        public System.DateTime baslangic_tarihi {
            get {
                return this.baslangic_tarihiField;
            }
            set {
                this.baslangic_tarihiField = value;
                this.RaisePropertyChanged("baslangic_tarihi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bitis_tarihi {
            get {
                return this.bitis_tarihiField;
            }
            set {
                this.bitis_tarihiField = value;
                this.RaisePropertyChanged("bitis_tarihi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool bitis_tarihi_varmi {
            get {
                return this.bitis_tarihi_varmiField;
            }
            set {
                this.bitis_tarihi_varmiField = value;
                this.RaisePropertyChanged("bitis_tarihi_varmi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mevcut_adet {
            get {
                return this.mevcut_adetField;
            }
            set {
                this.mevcut_adetField = value;
                this.RaisePropertyChanged("mevcut_adet");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mevcut_tutar {
            get {
                return this.mevcut_tutarField;
            }
            set {
                this.mevcut_tutarField = value;
                this.RaisePropertyChanged("mevcut_tutar");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kampanya_notu {
            get {
                return this.kampanya_notuField;
            }
            set {
                this.kampanya_notuField = value;
                this.RaisePropertyChanged("kampanya_notu");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kampanya_fiyatgor_notu {
            get {
                return this.kampanya_fiyatgor_notuField;
            }
            set {
                this.kampanya_fiyatgor_notuField = value;
                this.RaisePropertyChanged("kampanya_fiyatgor_notu");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kampanya_tip {
            get {
                return this.kampanya_tipField;
            }
            set {
                this.kampanya_tipField = value;
                this.RaisePropertyChanged("kampanya_tip");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int puan_oran {
            get {
                return this.puan_oranField;
            }
            set {
                this.puan_oranField = value;
                this.RaisePropertyChanged("puan_oran");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int puan_tutar {
            get {
                return this.puan_tutarField;
            }
            set {
                this.puan_tutarField = value;
                this.RaisePropertyChanged("puan_tutar");
            }
        }
        
        public class ColumnNames
        {
            public const string id = "id";
            public const string adi = "adi";
            public const string kampanya_urun_kaynak = "kampanya_urun_kaynak";
            public const string urun_grup_id = "urun_grup_id";
            public const string asgari_adet = "asgari_adet";
            public const string iskonto_oran = "iskonto_oran";
            public const string asgari_tutar = "asgari_tutar";
            public const string iskonto_tutar = "iskonto_tutar";
            public const string toplam_adet = "toplam_adet";
            public const string toplam_tutar = "toplam_tutar";
            public const string baslangic_tarihi = "baslangic_tarihi";
            public const string bitis_tarihi = "bitis_tarihi";
            public const string bitis_tarihi_varmi = "bitis_tarihi_varmi";
            public const string mevcut_adet = "mevcut_adet";
            public const string mevcut_tutar = "mevcut_tutar";
            public const string kampanya_notu = "kampanya_notu";
            public const string kampanya_fiyatgor_notu = "kampanya_fiyatgor_notu";
            public const string kampanya_tip = "kampanya_tip";
            public const string puan_oran = "puan_oran";
            public const string puan_tutar = "puan_tutar";
        }
    }
}
