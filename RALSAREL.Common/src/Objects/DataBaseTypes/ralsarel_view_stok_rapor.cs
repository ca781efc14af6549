namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]

    public partial class ralsarel_view_stok_rapor : DataBaseTypes{
        
        private int urun_idField;
        
        private string urun_barkodField;
        
        private string urun_adiField;
        
        private string recete_tipiField;
        
        private long stok_devirField;
        
        private long stok_girisField;
        
        private long stok_cikisField;
        
        private long takas_alinanField;
        
        private long takas_verilenField;
        
        private int son_stokField;
        
        private System.DateTime dokum_baslangic_tarihiField;
        
        private System.DateTime dokum_bitis_tarihiField;
        
        private long idField;
        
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
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_tipi {
            get {
                return this.recete_tipiField;
            }
            set {
                this.recete_tipiField = value;
                RaisePropertyChanged("recete_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long stok_devir {
            get {
                return this.stok_devirField;
            }
            set {
                this.stok_devirField = value;
                RaisePropertyChanged("stok_devir");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long stok_giris {
            get {
                return this.stok_girisField;
            }
            set {
                this.stok_girisField = value;
                RaisePropertyChanged("stok_giris");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long stok_cikis {
            get {
                return this.stok_cikisField;
            }
            set {
                this.stok_cikisField = value;
                RaisePropertyChanged("stok_cikis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long takas_alinan {
            get {
                return this.takas_alinanField;
            }
            set {
                this.takas_alinanField = value;
                RaisePropertyChanged("takas_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long takas_verilen {
            get {
                return this.takas_verilenField;
            }
            set {
                this.takas_verilenField = value;
                RaisePropertyChanged("takas_verilen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int son_stok {
            get {
                return this.son_stokField;
            }
            set {
                this.son_stokField = value;
                RaisePropertyChanged("son_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dokum_baslangic_tarihi {
            get {
                return this.dokum_baslangic_tarihiField;
            }
            set {
                this.dokum_baslangic_tarihiField = value;
                RaisePropertyChanged("dokum_baslangic_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dokum_bitis_tarihi {
            get {
                return this.dokum_bitis_tarihiField;
            }
            set {
                this.dokum_bitis_tarihiField = value;
                RaisePropertyChanged("dokum_bitis_tarihi");
            }
        }
        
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


        public class ColumnNames {

            public const string urun_id = "urun_id";

            public const string urun_barkod = "urun_barkod";

            public const string urun_adi = "urun_adi";

            public const string recete_tipi = "recete_tipi";

            public const string stok_devir = "stok_devir";

            public const string stok_giris = "stok_giris";

            public const string stok_cikis = "stok_cikis";

            public const string takas_alinan = "takas_alinan";

            public const string takas_verilen = "takas_verilen";

            public const string son_stok = "son_stok";

            public const string dokum_baslangic_tarihi = "dokum_baslangic_tarihi";

            public const string dokum_bitis_tarihi = "dokum_bitis_tarihi";

            public const string id = "id";
        }
    }
}
