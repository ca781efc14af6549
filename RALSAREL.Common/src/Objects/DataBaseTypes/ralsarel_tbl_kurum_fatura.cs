namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kurum_fatura : DataBaseTypes {
        
        private int idField;
        
        private int kurum_idField;
        
        private string fatura_turuField;
        
        private System.DateTime islem_tarihiField;
        
        private decimal toplam_brut_fiyatField;
        
        private string fatura_noField;
        
        private string dokum_noField;
        
        private int fatura_tipiField;
        
        private string fatura_baslikField;
        
        private string vergi_dairesiField;
        
        private string vergi_noField;
        
        private decimal toplam_kurum_tutariField;
        
        private bool kapatildi_miField;
        
        private decimal hizmet_bedeliField;
        
        private decimal net_odenecek_tutarField;
        
        private System.DateTime fatura_tarihiField;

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
        public int kurum_id
        {
            get
            {
                return this.kurum_idField;
            }
            set
            {
                this.kurum_idField = value;
                this.RaisePropertyChanged("kurum_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_turu
        {
            get
            {
                return this.fatura_turuField;
            }
            set
            {
                this.fatura_turuField = value;
                this.RaisePropertyChanged("fatura_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat
        {
            get
            {
                return this.toplam_brut_fiyatField;
            }
            set
            {
                this.toplam_brut_fiyatField = value;
                this.RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no
        {
            get
            {
                return this.fatura_noField;
            }
            set
            {
                this.fatura_noField = value;
                this.RaisePropertyChanged("fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dokum_no
        {
            get
            {
                return this.dokum_noField;
            }
            set
            {
                this.dokum_noField = value;
                this.RaisePropertyChanged("dokum_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_tipi
        {
            get
            {
                return this.fatura_tipiField;
            }
            set
            {
                this.fatura_tipiField = value;
                this.RaisePropertyChanged("fatura_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_baslik
        {
            get
            {
                return this.fatura_baslikField;
            }
            set
            {
                this.fatura_baslikField = value;
                this.RaisePropertyChanged("fatura_baslik");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_dairesi
        {
            get
            {
                return this.vergi_dairesiField;
            }
            set
            {
                this.vergi_dairesiField = value;
                this.RaisePropertyChanged("vergi_dairesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_no
        {
            get
            {
                return this.vergi_noField;
            }
            set
            {
                this.vergi_noField = value;
                this.RaisePropertyChanged("vergi_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_kurum_tutari
        {
            get
            {
                return this.toplam_kurum_tutariField;
            }
            set
            {
                this.toplam_kurum_tutariField = value;
                this.RaisePropertyChanged("toplam_kurum_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapatildi_mi
        {
            get
            {
                return this.kapatildi_miField;
            }
            set
            {
                this.kapatildi_miField = value;
                this.RaisePropertyChanged("kapatildi_mi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hizmet_bedeli
        {
            get
            {
                return this.hizmet_bedeliField;
            }
            set
            {
                this.hizmet_bedeliField = value;
                this.RaisePropertyChanged("hizmet_bedeli");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_odenecek_tutar
        {
            get
            {
                return this.net_odenecek_tutarField;
            }
            set
            {
                this.net_odenecek_tutarField = value;
                this.RaisePropertyChanged("net_odenecek_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarihi
        {
            get
            {
                return this.fatura_tarihiField;
            }
            set
            {
                this.fatura_tarihiField = value;
                this.RaisePropertyChanged("fatura_tarihi");
            }
        }

        public class ColumnNames 
        {
            public const string id = "id";
            public const string kurum_id = "kurum_id";
            public const string fatura_turu = "fatura_turu";
            public const string islem_tarihi = "islem_tarihi";
            public const string toplam_brut_fiyat = "toplam_brut_fiyat";
            public const string fatura_no = "fatura_no";
            public const string dokum_no = "dokum_no";
            public const string fatura_tipi = "fatura_tipi";
            public const string fatura_baslik = "fatura_baslik";
            public const string vergi_dairesi = "vergi_dairesi";
            public const string vergi_no = "vergi_no";
            public const string toplam_kurum_tutari = "toplam_kurum_tutari";
            public const string kapatildi_mi = "kapatildi_mi";
            public const string hizmet_bedeli = "hizmet_bedeli";
            public const string net_odenecek_tutar = "net_odenecek_tutar";
            public const string fatura_tarihi = "fatura_tarihi";
        }
    }
}
