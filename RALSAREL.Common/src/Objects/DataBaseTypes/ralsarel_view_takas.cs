namespace RALSAREL.Common.Objects.DataBaseTypes
{

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_takas : DataBaseTypes {
        public class ColumnNames
        {
            public const string eczane_id = "eczane_id";

            public const string eczane_adi = "eczane_adi";

            public const string urun_id = "urun_id";

            public const string takas_tipi = "takas_tipi";

            public const string takas_durum = "takas_durum";

            public const string islem_tarihi = "islem_tarihi";

            public const string tutar = "tutar";

            public const string mutabik = "mutabik";

            public const string islem_sahibi = "islem_sahibi";

            public const string depocu_fiyat = "depocu_fiyat";

            public const string psf_tutar = "psf_tutar";

            public const string mutabik_tutar = "mutabik_tutar";

            public const string aciklama = "aciklama";

            public const string son_alim_net_maliyet = "son_alim_net_maliyet";

            public const string son_alim_brut_maliyet = "son_alim_brut_maliyet";

            public const string qr_code_id = "qr_code_id";

            public const string id = "id";

            public const string mutabakat_id = "mutabakat_id";

            public const string depocu_fiyat_brut = "depocu_fiyat_brut";

            public const string psf_fiyat_brut = "psf_fiyat_brut";

            public const string ozel_fiyat_brut = "ozel_fiyat_brut";

            public const string kdv_oran = "kdv_oran";

            public const string urun_adi = "urun_adi";
        }
            
        private int eczane_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int eczane_id
        {
            get
            {
                return this.eczane_idField;
            }
            set
            {
                this.eczane_idField = value;
                RaisePropertyChanged("eczane_id");
            }
        }

        private string eczane_adiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eczane_adi
        {
            get
            {
                return this.eczane_adiField;
            }
            set
            {
                this.eczane_adiField = value;
                RaisePropertyChanged("eczane_adi");
            }
        }

        private int urun_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

        private int takas_tipiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_tipi
        {
            get
            {
                return this.takas_tipiField;
            }
            set
            {
                this.takas_tipiField = value;
                RaisePropertyChanged("takas_tipi");
            }
        }

        private string takas_durumField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takas_durum
        {
            get
            {
                return this.takas_durumField;
            }
            set
            {
                this.takas_durumField = value;
                RaisePropertyChanged("takas_durum");
            }
        }

        private System.DateTime islem_tarihiField;

        /// <remarks/>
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
                RaisePropertyChanged("islem_tarihi");
            }
        }

        private decimal tutarField;

        /// <remarks/>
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
                RaisePropertyChanged("tutar");
            }
        }

        private bool mutabikField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool mutabik
        {
            get
            {
                return this.mutabikField;
            }
            set
            {
                this.mutabikField = value;
                RaisePropertyChanged("mutabik");
            }
        }

        private string islem_sahibiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_sahibi
        {
            get
            {
                return this.islem_sahibiField;
            }
            set
            {
                this.islem_sahibiField = value;
                RaisePropertyChanged("islem_sahibi");
            }
        }

        private decimal depocu_fiyatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat
        {
            get
            {
                return this.depocu_fiyatField;
            }
            set
            {
                this.depocu_fiyatField = value;
                RaisePropertyChanged("depocu_fiyat");
            }
        }

        private decimal psf_tutarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_tutar
        {
            get
            {
                return this.psf_tutarField;
            }
            set
            {
                this.psf_tutarField = value;
                RaisePropertyChanged("psf_tutar");
            }
        }

        private decimal mutabik_tutarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mutabik_tutar
        {
            get
            {
                return this.mutabik_tutarField;
            }
            set
            {
                this.mutabik_tutarField = value;
                RaisePropertyChanged("mutabik_tutar");
            }
        }

        private string aciklamaField;

        /// <remarks/>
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
                RaisePropertyChanged("aciklama");
            }
        }

        private decimal son_alim_net_maliyetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_alim_net_maliyet
        {
            get
            {
                return this.son_alim_net_maliyetField;
            }
            set
            {
                this.son_alim_net_maliyetField = value;
                RaisePropertyChanged("son_alim_net_maliyet");
            }
        }

        private decimal son_alim_brut_maliyetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_alim_brut_maliyet
        {
            get
            {
                return this.son_alim_brut_maliyetField;
            }
            set
            {
                this.son_alim_brut_maliyetField = value;
                RaisePropertyChanged("son_alim_brut_maliyet");
            }
        }

        private int qr_code_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id
        {
            get
            {
                return this.qr_code_idField;
            }
            set
            {
                this.qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
            }
        }

        private int idField;

        /// <remarks/>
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
                RaisePropertyChanged("id");
            }
        }

        private int mutabakat_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_id
        {
            get
            {
                return this.mutabakat_idField;
            }
            set
            {
                this.mutabakat_idField = value;
                RaisePropertyChanged("mutabakat_id");
            }
        }

        private decimal depocu_fiyat_brutField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat_brut
        {
            get
            {
                return this.depocu_fiyat_brutField;
            }
            set
            {
                this.depocu_fiyat_brutField = value;
                RaisePropertyChanged("depocu_fiyat_brut");
            }
        }

        private decimal psf_fiyat_brutField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_fiyat_brut
        {
            get
            {
                return this.psf_fiyat_brutField;
            }
            set
            {
                this.psf_fiyat_brutField = value;
                RaisePropertyChanged("psf_fiyat_brut");
            }
        }

        private decimal ozel_fiyat_brutField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_fiyat_brut
        {
            get
            {
                return this.ozel_fiyat_brutField;
            }
            set
            {
                this.ozel_fiyat_brutField = value;
                RaisePropertyChanged("ozel_fiyat_brut");
            }
        }

        private decimal kdv_oranField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_oran
        {
            get
            {
                return this.kdv_oranField;
            }
            set
            {
                this.kdv_oranField = value;
                RaisePropertyChanged("kdv_oran");
            }
        }

        private string urun_adiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi
        {
            get
            {
                return this.urun_adiField;
            }
            set
            {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
    }

}
