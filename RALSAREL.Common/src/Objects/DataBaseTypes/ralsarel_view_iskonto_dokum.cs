using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;


namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_iskonto_dokum: DataBaseTypes {
        
        private int satis_fatura_idField;
        
        private System.DateTime islem_tarihField;
        
        private string hasta_adiField;
        
        private int iskonto_tipiField;
        
        private int user_idField;
        
        private string kullanici_adiField;
        
        private int cari_idField;
        
        private decimal iskonto_tutarField;
        
        private decimal satis_toplamField;
        
        private decimal toplam_tahsil_edilen_tutarField;
        
        private decimal satis_kar_tutarField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarih {
            get {
                return this.islem_tarihField;
            }
            set {
                this.islem_tarihField = value;
                this.RaisePropertyChanged("islem_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int iskonto_tipi {
            get {
                return this.iskonto_tipiField;
            }
            set {
                this.iskonto_tipiField = value;
                this.RaisePropertyChanged("iskonto_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                this.RaisePropertyChanged("user_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi {
            get {
                return this.kullanici_adiField;
            }
            set {
                this.kullanici_adiField = value;
                this.RaisePropertyChanged("kullanici_adi");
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
        public decimal iskonto_tutar {
            get {
                return this.iskonto_tutarField;
            }
            set {
                this.iskonto_tutarField = value;
                this.RaisePropertyChanged("iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_toplam {
            get {
                return this.satis_toplamField;
            }
            set {
                this.satis_toplamField = value;
                this.RaisePropertyChanged("satis_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tahsil_edilen_tutar {
            get {
                return this.toplam_tahsil_edilen_tutarField;
            }
            set {
                this.toplam_tahsil_edilen_tutarField = value;
                this.RaisePropertyChanged("toplam_tahsil_edilen_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_kar_tutar {
            get {
                return this.satis_kar_tutarField;
            }
            set {
                this.satis_kar_tutarField = value;
                this.RaisePropertyChanged("satis_kar_tutar");
            }
        }

        public class ColumnNames
        {
            public const string satis_fatura_id = "satis_fatura_id";
            public const string islem_tarih = "islem_tarih";
            public const string hasta_adi = "hasta_adi";
            public const string iskonto_tipi = "iskonto_tipi";
            public const string user_id = "user_id";
            public const string kullanici_adi = "kullanici_adi";
            public const string cari_id = "cari_id";
            public const string iskonto_tutar = "iskonto_tutar";
            public const string satis_toplam = "satis_toplam";
            public const string toplam_tahsil_edilen_tutar = "toplam_tahsil_edilen_tutar";
            public const string satis_kar_tutar = "satis_kar_tutar";
        }
	}
}
