#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_urun_takas_hareket_bilgi : DataBaseTypes {
        
        private int eczane_idField;
        
        private string eczane_adiField;
        
        private int urun_idField;

        private long takas_adetField;

        private int takas_tipiField;
        
        private string takas_durunField;
        
        private System.DateTime islem_tarihiField;
        
        private decimal ozel_tutar_netField;
        
        private decimal depocu_fiyat_netField;
        
        private decimal psf_tutar_netField;
        
        private decimal son_alim_net_maliyetField;
        
        private decimal son_alim_brut_maliyetField;
        
        private decimal depocu_fiyat_brutField;
        
        private decimal psf_fiyat_brutField;
        
        private decimal kdv_oranField;
        
        private decimal ozel_fiyat_brutField;
        
        private decimal toplam_netField;
        
        private decimal toplam_brutField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int eczane_id {
            get {
                return this.eczane_idField;
            }
            set {
                this.eczane_idField = value;
                this.RaisePropertyChanged("eczane_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eczane_adi {
            get {
                return this.eczane_adiField;
            }
            set {
                this.eczane_adiField = value;
                this.RaisePropertyChanged("eczane_adi");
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
                this.RaisePropertyChanged("urun_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long takas_adet {
            get {
                return this.takas_adetField;
            }
            set {
                this.takas_adetField = value;
                this.RaisePropertyChanged("takas_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_tipi {
            get {
                return this.takas_tipiField;
            }
            set {
                this.takas_tipiField = value;
                this.RaisePropertyChanged("takas_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takas_durun {
            get {
                return this.takas_durunField;
            }
            set {
                this.takas_durunField = value;
                this.RaisePropertyChanged("takas_durun");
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
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_tutar_net {
            get {
                return this.ozel_tutar_netField;
            }
            set {
                this.ozel_tutar_netField = value;
                this.RaisePropertyChanged("ozel_tutar_net");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat_net {
            get {
                return this.depocu_fiyat_netField;
            }
            set {
                this.depocu_fiyat_netField = value;
                this.RaisePropertyChanged("depocu_fiyat_net");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_tutar_net {
            get {
                return this.psf_tutar_netField;
            }
            set {
                this.psf_tutar_netField = value;
                this.RaisePropertyChanged("psf_tutar_net");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_alim_net_maliyet {
            get {
                return this.son_alim_net_maliyetField;
            }
            set {
                this.son_alim_net_maliyetField = value;
                this.RaisePropertyChanged("son_alim_net_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_alim_brut_maliyet {
            get {
                return this.son_alim_brut_maliyetField;
            }
            set {
                this.son_alim_brut_maliyetField = value;
                this.RaisePropertyChanged("son_alim_brut_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat_brut {
            get {
                return this.depocu_fiyat_brutField;
            }
            set {
                this.depocu_fiyat_brutField = value;
                this.RaisePropertyChanged("depocu_fiyat_brut");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_fiyat_brut {
            get {
                return this.psf_fiyat_brutField;
            }
            set {
                this.psf_fiyat_brutField = value;
                this.RaisePropertyChanged("psf_fiyat_brut");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_oran {
            get {
                return this.kdv_oranField;
            }
            set {
                this.kdv_oranField = value;
                this.RaisePropertyChanged("kdv_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_fiyat_brut {
            get {
                return this.ozel_fiyat_brutField;
            }
            set {
                this.ozel_fiyat_brutField = value;
                this.RaisePropertyChanged("ozel_fiyat_brut");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net {
            get {
                return this.toplam_netField;
            }
            set {
                this.toplam_netField = value;
                this.RaisePropertyChanged("toplam_net");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut {
            get {
                return this.toplam_brutField;
            }
            set {
                this.toplam_brutField = value;
                this.RaisePropertyChanged("toplam_brut");
            }
        }
        
        /// <remarks/>
        public class ColumnNames {
            public const string eczane_id = "eczane_id";
            public const string eczane_adi = "eczane_adi";
            public const string urun_id = "urun_id";
            public const string takas_adet = "takas_adet";
            public const string takas_tipi = "takas_tipi";
            public const string takas_durun = "takas_durun";
            public const string islem_tarihi = "islem_tarihi";
            public const string ozel_tutar_net = "ozel_tutar_net";
            public const string depocu_fiyat_net = "depocu_fiyat_net";
            public const string psf_tutar_net = "psf_tutar_net";
            public const string son_alim_net_maliyet = "son_alim_net_maliyet";
            public const string son_alim_brut_maliyet = "son_alim_brut_maliyet";
            public const string depocu_fiyat_brut = "depocu_fiyat_brut";
            public const string psf_fiyat_brut = "psf_fiyat_brut";
            public const string kdv_oran = "kdv_oran";
            public const string ozel_fiyat_brut = "ozel_fiyat_brut";
            public const string toplam_net = "toplam_net";
            public const string toplam_brut = "toplam_brut";
        }
    }
}

#pragma warning restore 1591
