namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_urun_hareket : DataBaseTypes {
        private int idField;
        
        private int urun_idField;
        
        private string islem_bilgiField;
        
        private int islem_tipiField;
        
        private int alis_kalem_idField;
        
        private int satis_kalem_idField;
        
        private int urun_miktarField;
        
        private decimal urun_birim_maliyetField;
        
        private decimal urun_toplam_maliyetField;
        
        private int islem_sonrasi_toplam_envanter_adetField;
        
        private decimal islem_sonrasi_toplam_envanter_tutarField;
        
        private System.DateTime islem_tarihiField;
        
        private decimal envanter_birim_maliyetField;
        
        private decimal satis_birim_tutarField;
        
        private decimal satis_toplam_tutarField;
        
        private decimal gecerli_kdv_oranField;
        
        private decimal islem_karlilikField;
        
        private string islem_takip_noField;
        
        private int cari_idField;
        
        private string fatura_noField;
        
        private string recete_noField;
        
        private int fiili_stokField;
        
        private int envanter_stokField;
        
        private int emanet_adetField;
        
        private string islem_miktar_bilgiField;
        
        private decimal kdv_tutarField;
        
        private int mf_adetField;
        
        private bool karekod_bilgiField;

        private int uts_bilgiField;
        
        private int user_idField;
        
        private string kullanici_adiField;

        private string tcknField;

        private int iliskili_envanterField;

        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_bilgi {
            get {
                return this.islem_bilgiField;
            }
            set {
                this.islem_bilgiField = value;
                RaisePropertyChanged("islem_bilgi");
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
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alis_kalem_id {
            get {
                return this.alis_kalem_idField;
            }
            set {
                this.alis_kalem_idField = value;
                RaisePropertyChanged("alis_kalem_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_kalem_id {
            get {
                return this.satis_kalem_idField;
            }
            set {
                this.satis_kalem_idField = value;
                RaisePropertyChanged("satis_kalem_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_miktar {
            get {
                return this.urun_miktarField;
            }
            set {
                this.urun_miktarField = value;
                RaisePropertyChanged("urun_miktar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_birim_maliyet {
            get {
                return this.urun_birim_maliyetField;
            }
            set {
                this.urun_birim_maliyetField = value;
                RaisePropertyChanged("urun_birim_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_toplam_maliyet {
            get {
                return this.urun_toplam_maliyetField;
            }
            set {
                this.urun_toplam_maliyetField = value;
                RaisePropertyChanged("urun_toplam_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_sonrasi_toplam_envanter_adet {
            get {
                return this.islem_sonrasi_toplam_envanter_adetField;
            }
            set {
                this.islem_sonrasi_toplam_envanter_adetField = value;
                RaisePropertyChanged("islem_sonrasi_toplam_envanter_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal islem_sonrasi_toplam_envanter_tutar {
            get {
                return this.islem_sonrasi_toplam_envanter_tutarField;
            }
            set {
                this.islem_sonrasi_toplam_envanter_tutarField = value;
                RaisePropertyChanged("islem_sonrasi_toplam_envanter_tutar");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal envanter_birim_maliyet {
            get {
                return this.envanter_birim_maliyetField;
            }
            set {
                this.envanter_birim_maliyetField = value;
                RaisePropertyChanged("envanter_birim_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_birim_tutar {
            get {
                return this.satis_birim_tutarField;
            }
            set {
                this.satis_birim_tutarField = value;
                RaisePropertyChanged("satis_birim_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_toplam_tutar {
            get {
                return this.satis_toplam_tutarField;
            }
            set {
                this.satis_toplam_tutarField = value;
                RaisePropertyChanged("satis_toplam_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_kdv_oran {
            get {
                return this.gecerli_kdv_oranField;
            }
            set {
                this.gecerli_kdv_oranField = value;
                RaisePropertyChanged("gecerli_kdv_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal islem_karlilik {
            get {
                return this.islem_karlilikField;
            }
            set {
                this.islem_karlilikField = value;
                RaisePropertyChanged("islem_karlilik");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_takip_no {
            get {
                return this.islem_takip_noField;
            }
            set {
                this.islem_takip_noField = value;
                RaisePropertyChanged("islem_takip_no");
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
                RaisePropertyChanged("cari_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no {
            get {
                return this.fatura_noField;
            }
            set {
                this.fatura_noField = value;
                RaisePropertyChanged("fatura_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fiili_stok {
            get {
                return this.fiili_stokField;
            }
            set {
                this.fiili_stokField = value;
                RaisePropertyChanged("fiili_stok");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int envanter_stok {
            get {
                return this.envanter_stokField;
            }
            set {
                this.envanter_stokField = value;
                RaisePropertyChanged("envanter_stok");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_adet {
            get {
                return this.emanet_adetField;
            }
            set {
                this.emanet_adetField = value;
                RaisePropertyChanged("emanet_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_miktar_bilgi {
            get {
                return this.islem_miktar_bilgiField;
            }
            set {
                this.islem_miktar_bilgiField = value;
                RaisePropertyChanged("islem_miktar_bilgi");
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
                RaisePropertyChanged("kdv_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mf_adet {
            get {
                return this.mf_adetField;
            }
            set {
                this.mf_adetField = value;
                RaisePropertyChanged("mf_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool karekod_bilgi {
            get {
                return this.karekod_bilgiField;
            }
            set {
                this.karekod_bilgiField = value;
                RaisePropertyChanged("karekod_bilgi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int uts_bilgi {
            get {
                return this.uts_bilgiField;
            }
            set {
                this.uts_bilgiField = value;
                RaisePropertyChanged("uts_bilgi");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int iliskili_envanter {
            get {
                return this.iliskili_envanterField;
            }
            set {
                this.iliskili_envanterField = value;
                RaisePropertyChanged("iliskili_envanter");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string islem_bilgi = "islem_bilgi";
            public const string islem_tipi = "islem_tipi";
            public const string alis_kalem_id = "alis_kalem_id";
            public const string satis_kalem_id = "satis_kalem_id";
            public const string urun_miktar = "urun_miktar";
            public const string urun_birim_maliyet = "urun_birim_maliyet";
            public const string urun_toplam_maliyet = "urun_toplam_maliyet";
            public const string islem_sonrasi_toplam_envanter_adet = "islem_sonrasi_toplam_envanter_adet";
            public const string islem_sonrasi_toplam_envanter_tutar = "islem_sonrasi_toplam_envanter_tutar";
            public const string islem_tarihi = "islem_tarihi";
            public const string envanter_birim_maliyet = "envanter_birim_maliyet";
            public const string satis_birim_tutar = "satis_birim_tutar";
            public const string satis_toplam_tutar = "satis_toplam_tutar";
            public const string gecerli_kdv_oran = "gecerli_kdv_oran";
            public const string islem_karlilik = "islem_karlilik";
            public const string islem_takip_no = "islem_takip_no";
            public const string cari_id = "cari_id";
            public const string fatura_no = "fatura_no";
            public const string recete_no = "recete_no";
            public const string fiili_stok = "fiili_stok";
            public const string envanter_stok = "envanter_stok";
            public const string emanet_adet = "emanet_adet";
            public const string islem_miktar_bilgi = "islem_miktar_bilgi";
            public const string kdv_tutar = "kdv_tutar";
            public const string mf_adet = "mf_adet";
            public const string karekod_bilgi = "karekod_bilgi";
            public const string user_id = "user_id";
            public const string kullanici_adi = "kullanici_adi";
            public const string iliskili_envanter = "iliskili_envanter";
        }
    }
}
