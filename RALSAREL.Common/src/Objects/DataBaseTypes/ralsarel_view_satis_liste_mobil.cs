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

    public partial class ralsarel_view_satis_liste_mobil : DataBaseTypes{
        
        private int idField;
        
        private int islem_tipiField;
        
        private System.DateTime satis_tarihField;
        
        private string hasta_adiField;
        
        private decimal toplam_net_fiyatField;
        
        private decimal toplam_brut_fiyatField;
        
        private int hasta_idField;
        
        private string erecete_noField;
        
        private string kurum_adiField;
        
        private string islem_noField;
        
        private string veresiyeField;
        
        private string satis_tip_aciklamaField;
        
        private string kullanici_adiField;
        
        private decimal toplam_tutarField;
        
        private decimal toplam_tahsil_edilen_tutarField;
        
        private System.DateTime recete_tarihiField;
        
        private bool satis_iadeField;
        
        private int user_idField;
        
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
        public System.DateTime satis_tarih {
            get {
                return this.satis_tarihField;
            }
            set {
                this.satis_tarihField = value;
                RaisePropertyChanged("satis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_fiyat {
            get {
                return this.toplam_net_fiyatField;
            }
            set {
                this.toplam_net_fiyatField = value;
                RaisePropertyChanged("toplam_net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                RaisePropertyChanged("erecete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_adi {
            get {
                return this.kurum_adiField;
            }
            set {
                this.kurum_adiField = value;
                RaisePropertyChanged("kurum_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string veresiye {
            get {
                return this.veresiyeField;
            }
            set {
                this.veresiyeField = value;
                RaisePropertyChanged("veresiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_tip_aciklama {
            get {
                return this.satis_tip_aciklamaField;
            }
            set {
                this.satis_tip_aciklamaField = value;
                RaisePropertyChanged("satis_tip_aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi {
            get {
                return this.kullanici_adiField;
            }
            set {
                this.kullanici_adiField = value;
                RaisePropertyChanged("kullanici_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tutar {
            get {
                return this.toplam_tutarField;
            }
            set {
                this.toplam_tutarField = value;
                RaisePropertyChanged("toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tahsil_edilen_tutar {
            get {
                return this.toplam_tahsil_edilen_tutarField;
            }
            set {
                this.toplam_tahsil_edilen_tutarField = value;
                RaisePropertyChanged("toplam_tahsil_edilen_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                RaisePropertyChanged("recete_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_iade {
            get {
                return this.satis_iadeField;
            }
            set {
                this.satis_iadeField = value;
                RaisePropertyChanged("satis_iade");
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


        public class ColumnNames {

            public const string id = "id";

            public const string islem_tipi = "islem_tipi";

            public const string satis_tarih = "satis_tarih";

            public const string hasta_adi = "hasta_adi";

            public const string toplam_net_fiyat = "toplam_net_fiyat";

            public const string toplam_brut_fiyat = "toplam_brut_fiyat";

            public const string hasta_id = "hasta_id";

            public const string erecete_no = "erecete_no";

            public const string kurum_adi = "kurum_adi";

            public const string islem_no = "islem_no";

            public const string veresiye = "veresiye";

            public const string satis_tip_aciklama = "satis_tip_aciklama";

            public const string kullanici_adi = "kullanici_adi";

            public const string toplam_tutar = "toplam_tutar";

            public const string toplam_tahsil_edilen_tutar = "toplam_tahsil_edilen_tutar";

            public const string recete_tarihi = "recete_tarihi";

            public const string satis_iade = "satis_iade";

            public const string user_id = "user_id";
        }
    }
}
