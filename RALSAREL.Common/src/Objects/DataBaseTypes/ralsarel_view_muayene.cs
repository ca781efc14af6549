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
    public partial class ralsarel_view_muayene : DataBaseTypes
    {
        
        private System.DateTime takip_tarihiField;
        
        private System.DateTime satis_tarihField;
        
        private string recete_noField;
        
        private string takip_noField;
        
        private string tcknField;
        
        private string hastaField;
        
        private string tesis_adiField;
        
        private string tesis_bolumField;
        
        private decimal katilim_ucretiField;
        
        private int hasta_idField;
        
        private decimal nakit_alinanField;
        
        private decimal kredi_karti_alinanField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime takip_tarihi
        {
            get
            {
                return this.takip_tarihiField;
            }
            set
            {
                this.takip_tarihiField = value;
                this.RaisePropertyChanged("takip_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih
        {
            get
            {
                return this.satis_tarihField;
            }
            set
            {
                this.satis_tarihField = value;
                this.RaisePropertyChanged("satis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no
        {
            get
            {
                return this.recete_noField;
            }
            set
            {
                this.recete_noField = value;
                this.RaisePropertyChanged("recete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takip_no
        {
            get
            {
                return this.takip_noField;
            }
            set
            {
                this.takip_noField = value;
                this.RaisePropertyChanged("takip_no");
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
        public string hasta
        {
            get
            {
                return this.hastaField;
            }
            set
            {
                this.hastaField = value;
                this.RaisePropertyChanged("hasta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tesis_adi
        {
            get
            {
                return this.tesis_adiField;
            }
            set
            {
                this.tesis_adiField = value;
                this.RaisePropertyChanged("tesis_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tesis_bolum
        {
            get
            {
                return this.tesis_bolumField;
            }
            set
            {
                this.tesis_bolumField = value;
                this.RaisePropertyChanged("tesis_bolum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal katilim_ucreti
        {
            get
            {
                return this.katilim_ucretiField;
            }
            set
            {
                this.katilim_ucretiField = value;
                this.RaisePropertyChanged("katilim_ucreti");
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
        public decimal nakit_alinan
        {
            get
            {
                return this.nakit_alinanField;
            }
            set
            {
                this.nakit_alinanField = value;
                this.RaisePropertyChanged("nakit_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_alinan
        {
            get
            {
                return this.kredi_karti_alinanField;
            }
            set
            {
                this.kredi_karti_alinanField = value;
                this.RaisePropertyChanged("kredi_karti_alinan");
            }
        }
        
        public class ColumnNames
        {
            public const string takip_tarihi = "takip_tarihi";
            public const string satis_tarih = "satis_tarih";
            public const string recete_no = "recete_no";
            public const string takip_no = "takip_no";
            public const string tckn = "tckn";
            public const string hasta = "hasta";
            public const string tesis_adi = "tesis_adi";
            public const string tesis_bolum = "tesis_bolum";
            public const string katilim_ucreti = "katilim_ucreti";
            public const string hasta_id = "hasta_id";
            public const string nakit_alinan = "nakit_alinan";
            public const string kredi_karti_alinan = "kredi_karti_alinan";
        }
    }
}
