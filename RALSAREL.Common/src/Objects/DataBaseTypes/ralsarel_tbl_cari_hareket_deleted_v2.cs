namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_cari_hareket_deleted_v2 : DataBaseTypes {
        private int idField;
        
        private int cari_idField;
        
        private System.DateTime tarihField;
        
        private System.DateTime islem_tarihiField;
        
        private int islem_tipiField;
        
        private int islem_idField;
        
        private System.DateTime vade_tarihiField;
        
        private decimal borcField;
        
        private decimal alacakField;
        
        private string aciklamaField;
        
        private int odeme_tipiField;
        
        private decimal tutarField;
        
        private string doviz_turuField;
        
        private decimal doviz_miktariField;
        
        private decimal puan_miktariField;
        
        private int cek_banka_idField;
        
        private int kredi_karti_banka_idField;
        
        private int banka_pos_idField;
        
        private int kredi_karti_idField;
        
        private int kasaya_dahilField;
        
        private bool kapatildiField;
        
        private int user_idField;
        
        private System.DateTime op_dateField;
        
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
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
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
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id {
            get {
                return this.islem_idField;
            }
            set {
                this.islem_idField = value;
                RaisePropertyChanged("islem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc {
            get {
                return this.borcField;
            }
            set {
                this.borcField = value;
                RaisePropertyChanged("borc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak {
            get {
                return this.alacakField;
            }
            set {
                this.alacakField = value;
                RaisePropertyChanged("alacak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odeme_tipi {
            get {
                return this.odeme_tipiField;
            }
            set {
                this.odeme_tipiField = value;
                RaisePropertyChanged("odeme_tipi");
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
        public string doviz_turu {
            get {
                return this.doviz_turuField;
            }
            set {
                this.doviz_turuField = value;
                RaisePropertyChanged("doviz_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doviz_miktari {
            get {
                return this.doviz_miktariField;
            }
            set {
                this.doviz_miktariField = value;
                RaisePropertyChanged("doviz_miktari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal puan_miktari {
            get {
                return this.puan_miktariField;
            }
            set {
                this.puan_miktariField = value;
                RaisePropertyChanged("puan_miktari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cek_banka_id {
            get {
                return this.cek_banka_idField;
            }
            set {
                this.cek_banka_idField = value;
                RaisePropertyChanged("cek_banka_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_banka_id {
            get {
                return this.kredi_karti_banka_idField;
            }
            set {
                this.kredi_karti_banka_idField = value;
                RaisePropertyChanged("kredi_karti_banka_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int banka_pos_id {
            get {
                return this.banka_pos_idField;
            }
            set {
                this.banka_pos_idField = value;
                RaisePropertyChanged("banka_pos_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_id {
            get {
                return this.kredi_karti_idField;
            }
            set {
                this.kredi_karti_idField = value;
                RaisePropertyChanged("kredi_karti_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasaya_dahil {
            get {
                return this.kasaya_dahilField;
            }
            set {
                this.kasaya_dahilField = value;
                RaisePropertyChanged("kasaya_dahil");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapatildi {
            get {
                return this.kapatildiField;
            }
            set {
                this.kapatildiField = value;
                RaisePropertyChanged("kapatildi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime op_date {
            get {
                return this.op_dateField;
            }
            set {
                this.op_dateField = value;
                RaisePropertyChanged("op_date");
            }
        }
        
        public class ColumnNames {
            public const string id = "id";
            public const string cari_id = "cari_id";
            public const string tarih = "tarih";
            public const string islem_tarihi = "islem_tarihi";
            public const string islem_tipi = "islem_tipi";
            public const string islem_id = "islem_id";
            public const string vade_tarihi = "vade_tarihi";
            public const string borc = "borc";
            public const string alacak = "alacak";
            public const string aciklama = "aciklama";
            public const string odeme_tipi = "odeme_tipi";
            public const string tutar = "tutar";
            public const string doviz_turu = "doviz_turu";
            public const string doviz_miktari = "doviz_miktari";
            public const string puan_miktari = "puan_miktari";
            public const string cek_banka_id = "cek_banka_id";
            public const string kredi_karti_banka_id = "kredi_karti_banka_id";
            public const string banka_pos_id = "banka_pos_id";
            public const string kredi_karti_id = "kredi_karti_id";
            public const string kasaya_dahil = "kasaya_dahil";
            public const string kapatildi = "kapatildi";
            public const string user_id = "user_id";
            public const string op_date = "op_date";
        }
    }
}
