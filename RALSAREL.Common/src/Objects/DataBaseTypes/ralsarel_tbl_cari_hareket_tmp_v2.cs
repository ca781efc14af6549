namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_cari_hareket_tmp_v2 : DataBaseTypes
    {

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                base.RaisePropertyChanged("id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get
            {
                return this.cari_idField;
            }
            set
            {
                this.cari_idField = value;
                base.RaisePropertyChanged("cari_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih
        {
            get
            {
                return this.tarihField;
            }
            set
            {
                this.tarihField = value;
                base.RaisePropertyChanged("tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                base.RaisePropertyChanged("islem_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                base.RaisePropertyChanged("islem_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id
        {
            get
            {
                return this.islem_idField;
            }
            set
            {
                this.islem_idField = value;
                base.RaisePropertyChanged("islem_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi
        {
            get
            {
                return this.vade_tarihiField;
            }
            set
            {
                this.vade_tarihiField = value;
                base.RaisePropertyChanged("vade_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc
        {
            get
            {
                return this.borcField;
            }
            set
            {
                this.borcField = value;
                base.RaisePropertyChanged("borc");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak
        {
            get
            {
                return this.alacakField;
            }
            set
            {
                this.alacakField = value;
                base.RaisePropertyChanged("alacak");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama
        {
            get
            {
                return this.aciklamaField;
            }
            set
            {
                this.aciklamaField = value;
                base.RaisePropertyChanged("aciklama");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odeme_tipi
        {
            get
            {
                return this.odeme_tipiField;
            }
            set
            {
                this.odeme_tipiField = value;
                base.RaisePropertyChanged("odeme_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar
        {
            get
            {
                return this.tutarField;
            }
            set
            {
                this.tutarField = value;
                base.RaisePropertyChanged("tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doviz_turu
        {
            get
            {
                return this.doviz_turuField;
            }
            set
            {
                this.doviz_turuField = value;
                base.RaisePropertyChanged("doviz_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doviz_miktari
        {
            get
            {
                return this.doviz_miktariField;
            }
            set
            {
                this.doviz_miktariField = value;
                base.RaisePropertyChanged("doviz_miktari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal puan_miktari
        {
            get
            {
                return this.puan_miktariField;
            }
            set
            {
                this.puan_miktariField = value;
                base.RaisePropertyChanged("puan_miktari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cek_banka_id
        {
            get
            {
                return this.cek_banka_idField;
            }
            set
            {
                this.cek_banka_idField = value;
                base.RaisePropertyChanged("cek_banka_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_banka_id
        {
            get
            {
                return this.kredi_karti_banka_idField;
            }
            set
            {
                this.kredi_karti_banka_idField = value;
                base.RaisePropertyChanged("kredi_karti_banka_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int banka_pos_id
        {
            get
            {
                return this.banka_pos_idField;
            }
            set
            {
                this.banka_pos_idField = value;
                base.RaisePropertyChanged("banka_pos_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_id
        {
            get
            {
                return this.kredi_karti_idField;
            }
            set
            {
                this.kredi_karti_idField = value;
                base.RaisePropertyChanged("kredi_karti_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasaya_dahil
        {
            get
            {
                return this.kasaya_dahilField;
            }
            set
            {
                this.kasaya_dahilField = value;
                base.RaisePropertyChanged("kasaya_dahil");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapatildi
        {
            get
            {
                return this.kapatildiField;
            }
            set
            {
                this.kapatildiField = value;
                base.RaisePropertyChanged("kapatildi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
                base.RaisePropertyChanged("user_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime op_date
        {
            get
            {
                return this.op_dateField;
            }
            set
            {
                this.op_dateField = value;
                base.RaisePropertyChanged("op_date");
            }
        }
    }

    public partial class ralsarel_tbl_cari_hareket_tmp_v2
        : DataBaseTypes
    {
        public class ColumnNames
        {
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
