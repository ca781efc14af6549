namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_recete_rapor_urun : DataBaseTypes
    {
        
        private int satis_fatura_idField;
        
        private int ilac_idField;
        
        private string raporluField;
        
        private int miktarField;
        
        private decimal kamu_fiyatField;
        
        private decimal kurum_odenenField;
        
        private decimal birim_fiyatField;
        
        private decimal tutarField;
        
        private decimal ilac_farkiField;
        
        private decimal psfField;
        
        private System.DateTime ilac_bitis_tarihiField;
        
        private int ilac_id_yazilanField;
        
        private int miktar_yazilanField;
        
        private string urun_adiField;
        
        private string yazilan_ilac_adiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_id
        {
            get
            {
                return this.ilac_idField;
            }
            set
            {
                this.ilac_idField = value;
                this.RaisePropertyChanged("ilac_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string raporlu
        {
            get
            {
                return this.raporluField;
            }
            set
            {
                this.raporluField = value;
                this.RaisePropertyChanged("raporlu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int miktar
        {
            get
            {
                return this.miktarField;
            }
            set
            {
                this.miktarField = value;
                this.RaisePropertyChanged("miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_fiyat
        {
            get
            {
                return this.kamu_fiyatField;
            }
            set
            {
                this.kamu_fiyatField = value;
                this.RaisePropertyChanged("kamu_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_odenen
        {
            get
            {
                return this.kurum_odenenField;
            }
            set
            {
                this.kurum_odenenField = value;
                this.RaisePropertyChanged("kurum_odenen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_fiyat
        {
            get
            {
                return this.birim_fiyatField;
            }
            set
            {
                this.birim_fiyatField = value;
                this.RaisePropertyChanged("birim_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar
        {
            get
            {
                return this.tutarField;
            }
            set
            {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_farki
        {
            get
            {
                return this.ilac_farkiField;
            }
            set
            {
                this.ilac_farkiField = value;
                this.RaisePropertyChanged("ilac_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf
        {
            get
            {
                return this.psfField;
            }
            set
            {
                this.psfField = value;
                this.RaisePropertyChanged("psf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_bitis_tarihi
        {
            get
            {
                return this.ilac_bitis_tarihiField;
            }
            set
            {
                this.ilac_bitis_tarihiField = value;
                this.RaisePropertyChanged("ilac_bitis_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_id_yazilan
        {
            get
            {
                return this.ilac_id_yazilanField;
            }
            set
            {
                this.ilac_id_yazilanField = value;
                this.RaisePropertyChanged("ilac_id_yazilan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int miktar_yazilan
        {
            get
            {
                return this.miktar_yazilanField;
            }
            set
            {
                this.miktar_yazilanField = value;
                this.RaisePropertyChanged("miktar_yazilan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi
        {
            get
            {
                return this.urun_adiField;
            }
            set
            {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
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

        public class ColumnNames
        {
            public const string satis_fatura_id = "satis_fatura_id";
            public const string ilac_id = "ilac_id";
            public const string raporlu = "raporlu";
            public const string miktar = "miktar";
            public const string kamu_fiyat = "kamu_fiyat";
            public const string kurum_odenen = "kurum_odenen";
            public const string birim_fiyat = "birim_fiyat";
            public const string tutar = "tutar";
            public const string ilac_farki = "ilac_farki";
            public const string psf = "psf";
            public const string ilac_bitis_tarihi = "ilac_bitis_tarihi";
            public const string ilac_id_yazilan = "ilac_id_yazilan";
            public const string miktar_yazilan = "miktar_yazilan";
            public const string urun_adi = "urun_adi";
            public const string yazilan_ilac_adi = "yazilan_ilac_adi";
        }

    }
}
