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
    public partial class ralsarel_view_hasta_veresiye_ozet_kalemler : DataBaseTypes
    {
        private string carikisaadiField;

        private int satis_fatura_idField;

        private int hasta_idField;

        private System.DateTime islem_tarihiField;

        private System.DateTime vade_tarihiField;

        private decimal kalan_borcField;

        private decimal toplam_borcField;

        private int urun_idField;

        private string urun_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carikisaadi
        {
            get
            {
                return this.carikisaadiField;
            }
            set
            {
                this.carikisaadiField = value;
                this.RaisePropertyChanged("carikisaadi");
            }
        }
        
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
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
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
        public System.DateTime vade_tarihi
        {
            get
            {
                return this.vade_tarihiField;
            }
            set
            {
                this.vade_tarihiField = value;
                this.RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalan_borc
        {
            get
            {
                return this.kalan_borcField;
            }
            set
            {
                this.kalan_borcField = value;
                this.RaisePropertyChanged("kalan_borc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_borc
        {
            get
            {
                return this.toplam_borcField;
            }
            set
            {
                this.toplam_borcField = value;
                this.RaisePropertyChanged("toplam_borc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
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
        public class ColumnNames
        {
            public const string carikisaadi = "carikisaadi";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string hasta_id = "hasta_id";
            public const string islem_tarihi = "islem_tarihi";
            public const string vade_tarihi = "vade_tarihi";
            public const string kalan_borc = "kalan_borc";
            public const string toplam_borc = "toplam_borc";
            public const string urun_id = "urun_id";
            public const string urun_adi = "urun_adi";
        }
    }
}
