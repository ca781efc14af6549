namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tmp_mor_turuncu_recete : DataBaseTypes
    {
        public ralsarel_tmp_mor_turuncu_recete() { }

        private int idField;

        private string recete_seri_noField;

        private string hasta_adiField;

        private string hasta_kurumField;

        private string sicil_noField;

        private string tcknField;

        private string teshis_kanama_yeriField;

        private System.DateTime recete_tarihField;

        private string protokol_noField;

        private string doktor_adiField;

        private string diploma_tescil_noField;

        private string verilen_ilac_adiField;

        private int verilen_miktarField;

        private string urun_seri_noField;

        private decimal fiyatField;

        private string recete_turuField;

        private System.DateTime ilac_alim_tarihiField;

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_seri_no
        {
            get
            {
                return this.recete_seri_noField;
            }
            set
            {
                this.recete_seri_noField = value;
                RaisePropertyChanged("recete_seri_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_kurum
        {
            get
            {
                return this.hasta_kurumField;
            }
            set
            {
                this.hasta_kurumField = value;
                RaisePropertyChanged("hasta_kurum");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sicil_no
        {
            get
            {
                return this.sicil_noField;
            }
            set
            {
                this.sicil_noField = value;
                RaisePropertyChanged("sicil_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get
            {
                return this.tcknField;
            }
            set
            {
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string teshis_kanama_yeri
        {
            get
            {
                return this.teshis_kanama_yeriField;
            }
            set
            {
                this.teshis_kanama_yeriField = value;
                RaisePropertyChanged("teshis_kanama_yeri");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarih
        {
            get
            {
                return this.recete_tarihField;
            }
            set
            {
                this.recete_tarihField = value;
                RaisePropertyChanged("recete_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protokol_no
        {
            get
            {
                return this.protokol_noField;
            }
            set
            {
                this.protokol_noField = value;
                RaisePropertyChanged("protokol_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_adi
        {
            get
            {
                return this.doktor_adiField;
            }
            set
            {
                this.doktor_adiField = value;
                RaisePropertyChanged("doktor_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diploma_tescil_no
        {
            get
            {
                return this.diploma_tescil_noField;
            }
            set
            {
                this.diploma_tescil_noField = value;
                RaisePropertyChanged("diploma_tescil_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string verilen_ilac_adi
        {
            get
            {
                return this.verilen_ilac_adiField;
            }
            set
            {
                this.verilen_ilac_adiField = value;
                RaisePropertyChanged("verilen_ilac_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_miktar
        {
            get
            {
                return this.verilen_miktarField;
            }
            set
            {
                this.verilen_miktarField = value;
                RaisePropertyChanged("verilen_miktar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_seri_no
        {
            get
            {
                return this.urun_seri_noField;
            }
            set
            {
                this.urun_seri_noField = value;
                RaisePropertyChanged("urun_seri_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat
        {
            get
            {
                return this.fiyatField;
            }
            set
            {
                this.fiyatField = value;
                RaisePropertyChanged("fiyat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu
        {
            get
            {
                return this.recete_turuField;
            }
            set
            {
                this.recete_turuField = value;
                RaisePropertyChanged("recete_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_alim_tarihi
        {
            get
            {
                return this.ilac_alim_tarihiField;
            }
            set
            {
                this.ilac_alim_tarihiField = value;
                RaisePropertyChanged("ilac_alim_tarihi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";            
            public const string recete_seri_no = "recete_seri_no";            
            public const string hasta_adi = "hasta_adi";            
            public const string hasta_kurum = "hasta_kurum";            
            public const string sicil_no = "sicil_no";            
            public const string tckn = "tckn";            
            public const string teshis_kanama_yeri = "teshis_kanama_yeri";            
            public const string recete_tarih = "recete_tarih";            
            public const string protokol_no = "protokol_no";            
            public const string doktor_adi = "doktor_adi";            
            public const string diploma_tescil_no = "diploma_tescil_no";            
            public const string verilen_ilac_adi = "verilen_ilac_adi";            
            public const string verilen_miktar = "verilen_miktar";            
            public const string urun_seri_no = "urun_seri_no";            
            public const string fiyat = "fiyat";            
            public const string recete_turu = "recete_turu";            
            public const string ilac_alim_tarihi = "ilac_alim_tarihi";            
        }
    }
}
