namespace RALSAREL.Common.Objects.DataBaseTypes

{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tmp_kirmizi_yesil_recete_temporal : DataBaseTypes
    {
        
        private int idField;
        
        private int sira_noField;
        
        private string recete_seri_noField;
        
        private string kontrol_noField;
        
        private string doktor_adiField;
        
        private string doktor_diploma_noField;
        
        private string hasta_adiField;
        
        private string tcknField;
        
        private System.DateTime recete_tarihField;
        
        private string protokol_noField;
        
        private string yazilan_ilac_adiField;
        
        private int yazilan_miktarField;
        
        private string verilen_ilac_adiField;
        
        private int verilen_miktarField;
        
        private string erapor_noField;
        
        private System.DateTime erapor_tarihField;
        
        private string uyariField;
        
        private string recete_turuField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sira_no
        {
            get
            {
                return this.sira_noField;
            }
            set
            {
                this.sira_noField = value;
                this.RaisePropertyChanged("sira_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_seri_no
        {
            get
            {
                return this.recete_seri_noField;
            }
            set
            {
                this.recete_seri_noField = value;
                this.RaisePropertyChanged("recete_seri_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kontrol_no
        {
            get
            {
                return this.kontrol_noField;
            }
            set
            {
                this.kontrol_noField = value;
                this.RaisePropertyChanged("kontrol_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_adi
        {
            get
            {
                return this.doktor_adiField;
            }
            set
            {
                this.doktor_adiField = value;
                this.RaisePropertyChanged("doktor_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_diploma_no
        {
            get
            {
                return this.doktor_diploma_noField;
            }
            set
            {
                this.doktor_diploma_noField = value;
                this.RaisePropertyChanged("doktor_diploma_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get
            {
                return this.tcknField;
            }
            set
            {
                this.tcknField = value;
                this.RaisePropertyChanged("tckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarih
        {
            get
            {
                return this.recete_tarihField;
            }
            set
            {
                this.recete_tarihField = value;
                this.RaisePropertyChanged("recete_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protokol_no
        {
            get
            {
                return this.protokol_noField;
            }
            set
            {
                this.protokol_noField = value;
                this.RaisePropertyChanged("protokol_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yazilan_ilac_adi
        {
            get
            {
                return this.yazilan_ilac_adiField;
            }
            set
            {
                this.yazilan_ilac_adiField = value;
                this.RaisePropertyChanged("yazilan_ilac_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yazilan_miktar
        {
            get
            {
                return this.yazilan_miktarField;
            }
            set
            {
                this.yazilan_miktarField = value;
                this.RaisePropertyChanged("yazilan_miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string verilen_ilac_adi
        {
            get
            {
                return this.verilen_ilac_adiField;
            }
            set
            {
                this.verilen_ilac_adiField = value;
                this.RaisePropertyChanged("verilen_ilac_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_miktar
        {
            get
            {
                return this.verilen_miktarField;
            }
            set
            {
                this.verilen_miktarField = value;
                this.RaisePropertyChanged("verilen_miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erapor_no
        {
            get
            {
                return this.erapor_noField;
            }
            set
            {
                this.erapor_noField = value;
                this.RaisePropertyChanged("erapor_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime erapor_tarih
        {
            get
            {
                return this.erapor_tarihField;
            }
            set
            {
                this.erapor_tarihField = value;
                this.RaisePropertyChanged("erapor_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyari
        {
            get
            {
                return this.uyariField;
            }
            set
            {
                this.uyariField = value;
                this.RaisePropertyChanged("uyari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu
        {
            get
            {
                return this.recete_turuField;
            }
            set
            {
                this.recete_turuField = value;
                this.RaisePropertyChanged("recete_turu");
            }
        }

        public ralsarel_tmp_kirmizi_yesil_recete_temporal()
        {
            
        }

        public partial class ColumnNames
        {
            public const string id = "id";

            public const string sira_no = "sira_no";

            public const string recete_seri_no = "recete_seri_no";

            public const string kontrol_no = "kontrol_no";

            public const string doktor_adi = "doktor_adi";

            public const string doktor_diploma_no = "doktor_diploma_no";

            public const string hasta_adi = "hasta_adi";

            public const string tckn = "tckn";

            public const string recete_tarih = "recete_tarih";

            public const string protokol_no = "protokol_no";

            public const string yazilan_ilac_adi = "yazilan_ilac_adi";

            public const string yazilan_miktar = "yazilan_miktar";

            public const string verilen_ilac_adi = "verilen_ilac_adi";

            public const string verilen_miktar = "verilen_miktar";

            public const string erapor_no = "erapor_no";

            public const string erapor_tarih = "erapor_tarih";

            public const string uyari = "uyari";

            public const string recete_turu = "recete_turu";
        }
    }
}
