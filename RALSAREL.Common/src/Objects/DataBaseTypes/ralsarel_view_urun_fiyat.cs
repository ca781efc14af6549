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
    public class ralsarel_view_urun_fiyat : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private System.DateTime guncelleme_tarihField;
        
        private System.DateTime fiyat_tarihField;
        
        private decimal eczane_fiyatField;
        
        private System.DateTime kamu_tarihField;
        
        private decimal kamu_fiyatField;
        
        private decimal kk_iskontosuField;
        
        private decimal imalatField;
        
        private decimal depocu_fiyatField;
        
        private short geri_odemeField;
        
        private System.DateTime tarihField;
        
        private bool pasifField;
        
        private decimal indeField;
        
        private bool varmiField;
        
        private decimal ilac_kdv_oranField;
        
        private string esgrupField;
        
        private int para_birimField;
        
        private int urun_fiyat_kaynagiField;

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
        public System.DateTime guncelleme_tarih {
            get {
                return this.guncelleme_tarihField;
            }
            set {
                this.guncelleme_tarihField = value;
                this.RaisePropertyChanged("guncelleme_tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fiyat_tarih {
            get {
                return this.fiyat_tarihField;
            }
            set {
                this.fiyat_tarihField = value;
                this.RaisePropertyChanged("fiyat_tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_fiyat {
            get {
                return this.eczane_fiyatField;
            }
            set {
                this.eczane_fiyatField = value;
                this.RaisePropertyChanged("eczane_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kamu_tarih {
            get {
                return this.kamu_tarihField;
            }
            set {
                this.kamu_tarihField = value;
                this.RaisePropertyChanged("kamu_tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_fiyat {
            get {
                return this.kamu_fiyatField;
            }
            set {
                this.kamu_fiyatField = value;
                this.RaisePropertyChanged("kamu_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu {
            get {
                return this.kk_iskontosuField;
            }
            set {
                this.kk_iskontosuField = value;
                this.RaisePropertyChanged("kk_iskontosu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal imalat {
            get {
                return this.imalatField;
            }
            set {
                this.imalatField = value;
                this.RaisePropertyChanged("imalat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat {
            get {
                return this.depocu_fiyatField;
            }
            set {
                this.depocu_fiyatField = value;
                this.RaisePropertyChanged("depocu_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short geri_odeme {
            get {
                return this.geri_odemeField;
            }
            set {
                this.geri_odemeField = value;
                this.RaisePropertyChanged("geri_odeme");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pasif {
            get {
                return this.pasifField;
            }
            set {
                this.pasifField = value;
                this.RaisePropertyChanged("pasif");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal inde {
            get {
                return this.indeField;
            }
            set {
                this.indeField = value;
                this.RaisePropertyChanged("inde");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool varmi {
            get {
                return this.varmiField;
            }
            set {
                this.varmiField = value;
                this.RaisePropertyChanged("varmi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_kdv_oran {
            get {
                return this.ilac_kdv_oranField;
            }
            set {
                this.ilac_kdv_oranField = value;
                this.RaisePropertyChanged("ilac_kdv_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esgrup {
            get {
                return this.esgrupField;
            }
            set {
                this.esgrupField = value;
                this.RaisePropertyChanged("esgrup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int para_birim {
            get {
                return this.para_birimField;
            }
            set {
                this.para_birimField = value;
                this.RaisePropertyChanged("para_birim");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_fiyat_kaynagi {
            get {
                return this.urun_fiyat_kaynagiField;
            }
            set {
                this.urun_fiyat_kaynagiField = value;
                this.RaisePropertyChanged("urun_fiyat_kaynagi");
            }
        }

        /// <remarks/>
        public class ColumnNames {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string guncelleme_tarih = "guncelleme_tarih";
            public const string fiyat_tarih = "fiyat_tarih";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string kamu_tarih = "kamu_tarih";
            public const string kamu_fiyat = "kamu_fiyat";
            public const string kk_iskontosu = "kk_iskontosu";
            public const string imalat = "imalat";
            public const string depocu_fiyat = "depocu_fiyat";
            public const string geri_odeme = "geri_odeme";
            public const string tarih = "tarih";
            public const string pasif = "pasif";
            public const string inde = "inde";
            public const string varmi = "varmi";
            public const string ilac_kdv_oran = "ilac_kdv_oran";
            public const string esgrup = "esgrup";
            public const string para_birim = "para_birim";
            public const string urun_fiyat_kaynagi = "urun_fiyat_kaynagi";
        }
    }
}

#pragma warning restore 1591
