namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tmp_gun_sonu_satis_kasa_verisi : DataBaseTypes {
        
        private decimal veresiye_satis_gun_tutariField;
        
        private decimal nakit_satis_gun_tutariField;
        
        private decimal kredi_karti_satis_gun_tutariField;
        
        private decimal toplam_tahsilat_odeme_gun_tutariField;
        
        private decimal nakit_tahsilat_odeme_gun_tutariField;
        
        private decimal kredi_karti_tahsilat_odeme_gun_tutariField;
        
        private decimal perakende_ciroField;
        
        private decimal recetli_ciroField;
        
        private decimal toplam_ciroField;
        
        private int medula_r_satis_adetField;
        
        private decimal medula_r_kurum_payiField;
        
        private decimal medula_r_hasta_payiField;
        
        private decimal medula_r_satis_tutarField;
        
        private int r_satis_adetField;
        
        private decimal r_kurum_payiField;
        
        private decimal r_hasta_payiField;
        
        private decimal r_satis_tutarField;
        
        private int p_satis_adetField;
        
        private decimal p_satis_karlilikField;
        
        private decimal p_satis_tutarField;
        
        private int silinen_satis_adetField;
        
        private decimal silinen_satis_tutarField;
        
        private int iade_satis_adetField;
        
        private decimal medula_r_satis_karlilikField;
        
        private decimal r_satis_karlilikField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal veresiye_satis_gun_tutari {
            get {
                return this.veresiye_satis_gun_tutariField;
            }
            set {
                this.veresiye_satis_gun_tutariField = value;
                RaisePropertyChanged("veresiye_satis_gun_tutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal nakit_satis_gun_tutari {
            get {
                return this.nakit_satis_gun_tutariField;
            }
            set {
                this.nakit_satis_gun_tutariField = value;
                RaisePropertyChanged("nakit_satis_gun_tutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_satis_gun_tutari {
            get {
                return this.kredi_karti_satis_gun_tutariField;
            }
            set {
                this.kredi_karti_satis_gun_tutariField = value;
                RaisePropertyChanged("kredi_karti_satis_gun_tutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tahsilat_odeme_gun_tutari {
            get {
                return this.toplam_tahsilat_odeme_gun_tutariField;
            }
            set {
                this.toplam_tahsilat_odeme_gun_tutariField = value;
                RaisePropertyChanged("toplam_tahsilat_odeme_gun_tutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal nakit_tahsilat_odeme_gun_tutari {
            get {
                return this.nakit_tahsilat_odeme_gun_tutariField;
            }
            set {
                this.nakit_tahsilat_odeme_gun_tutariField = value;
                RaisePropertyChanged("nakit_tahsilat_odeme_gun_tutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_tahsilat_odeme_gun_tutari {
            get {
                return this.kredi_karti_tahsilat_odeme_gun_tutariField;
            }
            set {
                this.kredi_karti_tahsilat_odeme_gun_tutariField = value;
                RaisePropertyChanged("kredi_karti_tahsilat_odeme_gun_tutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_ciro {
            get {
                return this.perakende_ciroField;
            }
            set {
                this.perakende_ciroField = value;
                RaisePropertyChanged("perakende_ciro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recetli_ciro {
            get {
                return this.recetli_ciroField;
            }
            set {
                this.recetli_ciroField = value;
                RaisePropertyChanged("recetli_ciro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_ciro {
            get {
                return this.toplam_ciroField;
            }
            set {
                this.toplam_ciroField = value;
                RaisePropertyChanged("toplam_ciro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int medula_r_satis_adet {
            get {
                return this.medula_r_satis_adetField;
            }
            set {
                this.medula_r_satis_adetField = value;
                RaisePropertyChanged("medula_r_satis_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_r_kurum_payi {
            get {
                return this.medula_r_kurum_payiField;
            }
            set {
                this.medula_r_kurum_payiField = value;
                RaisePropertyChanged("medula_r_kurum_payi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_r_hasta_payi {
            get {
                return this.medula_r_hasta_payiField;
            }
            set {
                this.medula_r_hasta_payiField = value;
                RaisePropertyChanged("medula_r_hasta_payi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_r_satis_tutar {
            get {
                return this.medula_r_satis_tutarField;
            }
            set {
                this.medula_r_satis_tutarField = value;
                RaisePropertyChanged("medula_r_satis_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int r_satis_adet {
            get {
                return this.r_satis_adetField;
            }
            set {
                this.r_satis_adetField = value;
                RaisePropertyChanged("r_satis_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal r_kurum_payi {
            get {
                return this.r_kurum_payiField;
            }
            set {
                this.r_kurum_payiField = value;
                RaisePropertyChanged("r_kurum_payi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal r_hasta_payi {
            get {
                return this.r_hasta_payiField;
            }
            set {
                this.r_hasta_payiField = value;
                RaisePropertyChanged("r_hasta_payi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal r_satis_tutar {
            get {
                return this.r_satis_tutarField;
            }
            set {
                this.r_satis_tutarField = value;
                RaisePropertyChanged("r_satis_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int p_satis_adet {
            get {
                return this.p_satis_adetField;
            }
            set {
                this.p_satis_adetField = value;
                RaisePropertyChanged("p_satis_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal p_satis_karlilik {
            get {
                return this.p_satis_karlilikField;
            }
            set {
                this.p_satis_karlilikField = value;
                RaisePropertyChanged("p_satis_karlilik");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal p_satis_tutar {
            get {
                return this.p_satis_tutarField;
            }
            set {
                this.p_satis_tutarField = value;
                RaisePropertyChanged("p_satis_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int silinen_satis_adet {
            get {
                return this.silinen_satis_adetField;
            }
            set {
                this.silinen_satis_adetField = value;
                RaisePropertyChanged("silinen_satis_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal silinen_satis_tutar {
            get {
                return this.silinen_satis_tutarField;
            }
            set {
                this.silinen_satis_tutarField = value;
                RaisePropertyChanged("silinen_satis_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int iade_satis_adet {
            get {
                return this.iade_satis_adetField;
            }
            set {
                this.iade_satis_adetField = value;
                RaisePropertyChanged("iade_satis_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_r_satis_karlilik {
            get {
                return this.medula_r_satis_karlilikField;
            }
            set {
                this.medula_r_satis_karlilikField = value;
                RaisePropertyChanged("medula_r_satis_karlilik");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal r_satis_karlilik {
            get {
                return this.r_satis_karlilikField;
            }
            set {
                this.r_satis_karlilikField = value;
                RaisePropertyChanged("r_satis_karlilik");
            }
        }

        public class ColumnNames {
            
            public const string veresiye_satis_gun_tutari = "veresiye_satis_gun_tutari";
            
            public const string nakit_satis_gun_tutari = "nakit_satis_gun_tutari";
            
            public const string kredi_karti_satis_gun_tutari = "kredi_karti_satis_gun_tutari";
            
            public const string toplam_tahsilat_odeme_gun_tutari = "toplam_tahsilat_odeme_gun_tutari";
            
            public const string nakit_tahsilat_odeme_gun_tutari = "nakit_tahsilat_odeme_gun_tutari";
            
            public const string kredi_karti_tahsilat_odeme_gun_tutari = "kredi_karti_tahsilat_odeme_gun_tutari";
            
            public const string perakende_ciro = "perakende_ciro";
            
            public const string recetli_ciro = "recetli_ciro";
            
            public const string toplam_ciro = "toplam_ciro";
            
            public const string medula_r_satis_adet = "medula_r_satis_adet";
            
            public const string medula_r_kurum_payi = "medula_r_kurum_payi";
            
            public const string medula_r_hasta_payi = "medula_r_hasta_payi";
            
            public const string medula_r_satis_tutar = "medula_r_satis_tutar";
            
            public const string r_satis_adet = "r_satis_adet";
            
            public const string r_kurum_payi = "r_kurum_payi";
            
            public const string r_hasta_payi = "r_hasta_payi";
            
            public const string r_satis_tutar = "r_satis_tutar";
            
            public const string p_satis_adet = "p_satis_adet";
            
            public const string p_satis_karlilik = "p_satis_karlilik";
            
            public const string p_satis_tutar = "p_satis_tutar";
            
            public const string silinen_satis_adet = "silinen_satis_adet";
            
            public const string silinen_satis_tutar = "silinen_satis_tutar";
            
            public const string iade_satis_adet = "iade_satis_adet";
            
            public const string medula_r_satis_karlilik = "medula_r_satis_karlilik";
            
            public const string r_satis_karlilik = "r_satis_karlilik";
        }
    }
}
