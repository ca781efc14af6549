namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_kesilen_fatura : DataBaseTypes {
        
        private int idField;
        
        private string fatura_noField;
        
        private System.DateTime fatura_tarihiField;
        
        private int islem_tipiField;
        
        private int islem_idField;
        
        private bool iptal_miField;
        
        private string fatura_baslikField;
        
        private string vergi_dairesiField;
        
        private string vergi_noField;
        
        private string adresField;
        
        private decimal hizmet_bedeliField;
        
        /// <remarks/>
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
                RaisePropertyChanged("id");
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
                RaisePropertyChanged("fatura_no");
            }
        }
        
        /// <remarks/>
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
                RaisePropertyChanged("fatura_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id
        {
            get
            {
                return this.islem_idField;
            }
            set
            {
                this.islem_idField = value;
                RaisePropertyChanged("islem_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool iptal_mi
        {
            get
            {
                return this.iptal_miField;
            }
            set
            {
                this.iptal_miField = value;
                RaisePropertyChanged("iptal_mi");
            }
        }
        
        /// <remarks/>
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
                RaisePropertyChanged("fatura_baslik");
            }
        }
        
        /// <remarks/>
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
                RaisePropertyChanged("vergi_dairesi");
            }
        }
        
        /// <remarks/>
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
                RaisePropertyChanged("vergi_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                this.adresField = value;
                RaisePropertyChanged("adres");
            }
        }
        
        /// <remarks/>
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
                RaisePropertyChanged("hizmet_bedeli");
            }
        }
        
        public ralsarel_tbl_kesilen_fatura() {
        }
        
        public partial class ColumnNames {
            public const string id = "id";
            public const string fatura_no = "fatura_no";
            public const string fatura_tarihi = "fatura_tarihi";
            public const string islem_tipi = "islem_tipi";
            public const string islem_id = "islem_id";
            public const string iptal_mi = "iptal_mi";
            public const string fatura_baslik = "fatura_baslik";
            public const string vergi_dairesi = "vergi_dairesi";
            public const string vergi_no = "vergi_no";
            public const string adres = "adres";
            public const string hizmet_bedeli = "hizmet_bedeli";

            public ColumnNames() { }
        }
    }
}
