#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class alis_fatura_odeme_bilgisi : DataBaseTypes
    {
        private int fatura_idField;
        
        private int cari_idField;
        
        private string cari_adiField;
        
        private System.DateTime fatura_tarihiField;
        
        private string fatura_noField;
        
        private decimal fatura_tutarField;
        
        private decimal nakit_odenenField;
        
        private decimal kredi_karti_odenenField;
        
        private decimal cek_tutarField;
        
        private decimal senet_tutarField;
        
        private int kredi_karti_idField;
        
        private System.DateTime cek_vade_tarihiField;
        
        private System.DateTime senet_vade_tarihiField;
        
        private decimal toplam_odeme_tutarField;
        
        private decimal kalan_borcField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                this.RaisePropertyChanged("fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                this.RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_adi {
            get {
                return this.cari_adiField;
            }
            set {
                this.cari_adiField = value;
                this.RaisePropertyChanged("cari_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarihi {
            get {
                return this.fatura_tarihiField;
            }
            set {
                this.fatura_tarihiField = value;
                this.RaisePropertyChanged("fatura_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no {
            get {
                return this.fatura_noField;
            }
            set {
                this.fatura_noField = value;
                this.RaisePropertyChanged("fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fatura_tutar {
            get {
                return this.fatura_tutarField;
            }
            set {
                this.fatura_tutarField = value;
                this.RaisePropertyChanged("fatura_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal nakit_odenen {
            get {
                return this.nakit_odenenField;
            }
            set {
                this.nakit_odenenField = value;
                this.RaisePropertyChanged("nakit_odenen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_odenen {
            get {
                return this.kredi_karti_odenenField;
            }
            set {
                this.kredi_karti_odenenField = value;
                this.RaisePropertyChanged("kredi_karti_odenen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal cek_tutar {
            get {
                return this.cek_tutarField;
            }
            set {
                this.cek_tutarField = value;
                this.RaisePropertyChanged("cek_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal senet_tutar {
            get {
                return this.senet_tutarField;
            }
            set {
                this.senet_tutarField = value;
                this.RaisePropertyChanged("senet_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_id {
            get {
                return this.kredi_karti_idField;
            }
            set {
                this.kredi_karti_idField = value;
                this.RaisePropertyChanged("kredi_karti_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime cek_vade_tarihi {
            get {
                return this.cek_vade_tarihiField;
            }
            set {
                this.cek_vade_tarihiField = value;
                this.RaisePropertyChanged("cek_vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime senet_vade_tarihi {
            get {
                return this.senet_vade_tarihiField;
            }
            set {
                this.senet_vade_tarihiField = value;
                this.RaisePropertyChanged("senet_vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_odeme_tutar {
            get {
                return this.toplam_odeme_tutarField;
            }
            set {
                this.toplam_odeme_tutarField = value;
                this.RaisePropertyChanged("toplam_odeme_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalan_borc {
            get {
                return this.kalan_borcField;
            }
            set {
                this.kalan_borcField = value;
                this.RaisePropertyChanged("kalan_borc");
            }
        }

        public class ColumnNames {
            public const string fatura_id = "fatura_id";
            public const string cari_id = "cari_id";
            public const string cari_adi = "cari_adi";
            public const string fatura_tarihi = "fatura_tarihi";
            public const string fatura_no = "fatura_no";
            public const string fatura_tutar = "fatura_tutar";
            public const string nakit_odenen = "nakit_odenen";
            public const string kredi_karti_odenen = "kredi_karti_odenen";
            public const string cek_tutar = "cek_tutar";
            public const string senet_tutar = "senet_tutar";
            public const string kredi_karti_id = "kredi_karti_id";
            public const string cek_vade_tarihi = "cek_vade_tarihi";
            public const string senet_vade_tarihi = "senet_vade_tarihi";
            public const string toplam_odeme_tutar = "toplam_odeme_tutar";
            public const string kalan_borc = "kalan_borc";
        }
    }
}
