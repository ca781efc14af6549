namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_satis_fatura : DataBaseTypes 
    {
        
        private int idField;

        private int islem_tipiField;

        private System.DateTime satis_tarihField;

        private int cari_idField;

        private string aciklamaField;

        private decimal iskontosuz_tutarField;

        private decimal satis_oran_iskontoField;

        private decimal satis_tutar_iskontoField;

        private decimal kdv_tutarField;

        private decimal toplam_net_fiyatField;

        private decimal toplam_brut_fiyatField;

        private decimal hasta_payiField;

        private decimal kurum_payiField;

        private int satis_bildirim_durumField;

        private bool receteliField;

        private int hasta_idField;

        private bool medulaliField;

        private decimal toplam_farkField;

        private string recete_turuField;

        private string medula_recete_turuField;

        private bool disariya_satisField;

        private string yazarkasa_noField;

        private int kurum_fatura_idField;

        private int toplu_satis_idField;

        private int durumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih {
            get {
                return this.satis_tarihField;
            }
            set {
                this.satis_tarihField = value;
                this.RaisePropertyChanged("satis_tarih");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskontosuz_tutar {
            get {
                return this.iskontosuz_tutarField;
            }
            set {
                this.iskontosuz_tutarField = value;
                this.RaisePropertyChanged("iskontosuz_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_oran_iskonto {
            get {
                return this.satis_oran_iskontoField;
            }
            set {
                this.satis_oran_iskontoField = value;
                this.RaisePropertyChanged("satis_oran_iskonto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_tutar_iskonto {
            get {
                return this.satis_tutar_iskontoField;
            }
            set {
                this.satis_tutar_iskontoField = value;
                this.RaisePropertyChanged("satis_tutar_iskonto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar {
            get {
                return this.kdv_tutarField;
            }
            set {
                this.kdv_tutarField = value;
                this.RaisePropertyChanged("kdv_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_fiyat {
            get {
                return this.toplam_net_fiyatField;
            }
            set {
                this.toplam_net_fiyatField = value;
                this.RaisePropertyChanged("toplam_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                this.RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_payi {
            get {
                return this.hasta_payiField;
            }
            set {
                this.hasta_payiField = value;
                this.RaisePropertyChanged("hasta_payi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_payi {
            get {
                return this.kurum_payiField;
            }
            set {
                this.kurum_payiField = value;
                this.RaisePropertyChanged("kurum_payi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_bildirim_durum {
            get {
                return this.satis_bildirim_durumField;
            }
            set {
                this.satis_bildirim_durumField = value;
                this.RaisePropertyChanged("satis_bildirim_durum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool receteli {
            get {
                return this.receteliField;
            }
            set {
                this.receteliField = value;
                this.RaisePropertyChanged("receteli");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool medulali {
            get {
                return this.medulaliField;
            }
            set {
                this.medulaliField = value;
                this.RaisePropertyChanged("medulali");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fark {
            get {
                return this.toplam_farkField;
            }
            set {
                this.toplam_farkField = value;
                this.RaisePropertyChanged("toplam_fark");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu {
            get {
                return this.recete_turuField;
            }
            set {
                this.recete_turuField = value;
                this.RaisePropertyChanged("recete_turu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_recete_turu {
            get {
                return this.medula_recete_turuField;
            }
            set {
                this.medula_recete_turuField = value;
                this.RaisePropertyChanged("medula_recete_turu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool disariya_satis {
            get {
                return this.disariya_satisField;
            }
            set {
                this.disariya_satisField = value;
                this.RaisePropertyChanged("disariya_satis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yazarkasa_no {
            get {
                return this.yazarkasa_noField;
            }
            set {
                this.yazarkasa_noField = value;
                this.RaisePropertyChanged("yazarkasa_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_fatura_id {
            get {
                return this.kurum_fatura_idField;
            }
            set {
                this.kurum_fatura_idField = value;
                this.RaisePropertyChanged("kurum_fatura_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toplu_satis_id {
            get {
                return this.toplu_satis_idField;
            }
            set {
                this.toplu_satis_idField = value;
                this.RaisePropertyChanged("toplu_satis_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
                this.RaisePropertyChanged("durum");
            }
        }

        public partial class ColumnNames
        {
            public const string id = "id";

            public const string islem_tipi = "islem_tipi";

            public const string satis_tarih = "satis_tarih";

            public const string cari_id = "cari_id";

            public const string aciklama = "aciklama";

            public const string iskontosuz_tutar = "iskontosuz_tutar";

            public const string satis_oran_iskonto = "satis_oran_iskonto";

            public const string satis_tutar_iskonto = "satis_tutar_iskonto";

            public const string kdv_tutar = "kdv_tutar";

            public const string toplam_net_fiyat = "toplam_net_fiyat";

            public const string toplam_brut_fiyat = "toplam_brut_fiyat";

            public const string hasta_payi = "hasta_payi";

            public const string kurum_payi = "kurum_payi";

            public const string satis_bildirim_durum = "satis_bildirim_durum";

            public const string receteli = "receteli";

            public const string hasta_id = "hasta_id";

            public const string medulali = "medulali";

            public const string toplam_fark = "toplam_fark";

            public const string recete_turu = "recete_turu";

            public const string medula_recete_turu = "medula_recete_turu";

            public const string disariya_satis = "disariya_satis";

            public const string yazarkasa_no = "yazarkasa_no";

            public const string kurum_fatura_id = "kurum_fatura_id";

            public const string toplu_satis_id = "toplu_satis_id";

            public const string durum = "durum";
        }
    }
}
