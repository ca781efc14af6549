namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute("ralsarel_view_satis_liste_silinenler", Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_satis_liste_silinenler : DataBaseTypes {
        
        private int idField;
        
        private int islem_tipiField;
        
        private System.DateTime satis_tarihField;
        
        private int cari_idField;
        
        private string hasta_adiField;
        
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
        
        private int kurum_idField;
        
        private string erecete_noField;
        
        private string kurum_adiField;
        
        private string islem_noField;
        
        private string recete_turuField;
        
        private string doktorField;
        
        private int doktor_idField;
        
        private string veresiyeField;
        
        private string satis_tip_aciklamaField;
        
        private System.DateTime silme_tarihiField;
        
        private string kullanici_adiField;
        
        private int user_idField;
        
        private long erecete_adetField;
        
        private string hasta_tcknField;
        
        private decimal toplam_tahsil_edilen_tutarField;
        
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
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_id {
            get {
                return this.kurum_idField;
            }
            set {
                this.kurum_idField = value;
                this.RaisePropertyChanged("kurum_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                this.RaisePropertyChanged("erecete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_adi {
            get {
                return this.kurum_adiField;
            }
            set {
                this.kurum_adiField = value;
                this.RaisePropertyChanged("kurum_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor {
            get {
                return this.doktorField;
            }
            set {
                this.doktorField = value;
                this.RaisePropertyChanged("doktor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doktor_id {
            get {
                return this.doktor_idField;
            }
            set {
                this.doktor_idField = value;
                this.RaisePropertyChanged("doktor_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string veresiye {
            get {
                return this.veresiyeField;
            }
            set {
                this.veresiyeField = value;
                this.RaisePropertyChanged("veresiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_tip_aciklama {
            get {
                return this.satis_tip_aciklamaField;
            }
            set {
                this.satis_tip_aciklamaField = value;
                this.RaisePropertyChanged("satis_tip_aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime silme_tarihi {
            get {
                return this.silme_tarihiField;
            }
            set {
                this.silme_tarihiField = value;
                this.RaisePropertyChanged("silme_tarihi");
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
        public long erecete_adet {
            get {
                return this.erecete_adetField;
            }
            set {
                this.erecete_adetField = value;
                this.RaisePropertyChanged("erecete_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_tckn {
            get {
                return hasta_tcknField;
            }
            set {
                hasta_tcknField = value;
                RaisePropertyChanged("hasta_tckn");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tahsil_edilen_tutar {
            get {
                return toplam_tahsil_edilen_tutarField;
            }
            set {
                toplam_tahsil_edilen_tutarField = value;
                RaisePropertyChanged("toplam_tahsil_edilen_tutar");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";

            public const string islem_tipi = "islem_tipi";

            public const string satis_tarih = "satis_tarih";

            public const string cari_id = "cari_id";

            public const string hasta_adi = "hasta_adi";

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

            public const string kurum_id = "kurum_id";

            public const string erecete_no = "erecete_no";

            public const string kurum_adi = "kurum_adi";

            public const string islem_no = "islem_no";

            public const string recete_turu = "recete_turu";

            public const string doktor = "doktor";

            public const string doktor_id = "doktor_id";

            public const string veresiye = "veresiye";

            public const string satis_tip_aciklama = "satis_tip_aciklama";

            public const string silme_tarihi = "silme_tarihi";

            public const string kullanici_adi = "kullanici_adi";

            public const string user_id = "user_id";

            public const string erecete_adet = "erecete_adet";

            public const string hasta_tckn = "hasta_tckn";

            public const string toplam_tahsil_edilen_tutar = "toplam_tahsil_edilen_tutar";

        }
    }
}
