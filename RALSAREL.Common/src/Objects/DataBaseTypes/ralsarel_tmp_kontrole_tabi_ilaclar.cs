#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tmp_kontrole_tabi_ilaclar : DataBaseTypes
    {
        private int idField;

        private int yilField;

        private string sira_noField;

        private string doktor_adiField;

        private string doktor_sicil_noField;

        private System.DateTime tarihField;

        private System.DateTime recete_tarihField;

        private string protokol_noField;

        private string ilac_adiField;

        private int miktarField;

        private decimal tutarField;

        private string hasta_adiField;

        private string tcknField;

        private string recete_turuField;

        private string recete_noField;

        private string erecete_noField;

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
        public int yil {
            get {
                return this.yilField;
            }
            set {
                this.yilField = value;
                this.RaisePropertyChanged("yil");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sira_no {
            get {
                return this.sira_noField;
            }
            set {
                this.sira_noField = value;
                this.RaisePropertyChanged("sira_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_adi {
            get {
                return this.doktor_adiField;
            }
            set {
                this.doktor_adiField = value;
                this.RaisePropertyChanged("doktor_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_sicil_no {
            get {
                return this.doktor_sicil_noField;
            }
            set {
                this.doktor_sicil_noField = value;
                this.RaisePropertyChanged("doktor_sicil_no");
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
        public System.DateTime recete_tarih {
            get {
                return this.recete_tarihField;
            }
            set {
                this.recete_tarihField = value;
                this.RaisePropertyChanged("recete_tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protokol_no {
            get {
                return this.protokol_noField;
            }
            set {
                this.protokol_noField = value;
                this.RaisePropertyChanged("protokol_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilac_adi {
            get {
                return this.ilac_adiField;
            }
            set {
                this.ilac_adiField = value;
                this.RaisePropertyChanged("ilac_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int miktar {
            get {
                return this.miktarField;
            }
            set {
                this.miktarField = value;
                this.RaisePropertyChanged("miktar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                this.RaisePropertyChanged("tckn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu {
            get {
                return this.recete_turuField;
            }
            set {
                this.recete_turuField = value;
                this.RaisePropertyChanged("recete_turu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                this.RaisePropertyChanged("recete_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                this.RaisePropertyChanged("erecete_no");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string yil = "yil";
            public const string sira_no = "sira_no";
            public const string doktor_adi = "doktor_adi";
            public const string doktor_sicil_no = "doktor_sicil_no";
            public const string tarih = "tarih";
            public const string recete_tarih = "recete_tarih";
            public const string protokol_no = "protokol_no";
            public const string ilac_adi = "ilac_adi";
            public const string miktar = "miktar";
            public const string tutar = "tutar";
            public const string hasta_adi = "hasta_adi";
            public const string tckn = "tckn";
            public const string recete_turu = "recete_turu";
            public const string recete_no = "recete_no";
            public const string erecete_no = "erecete_no";
        }
    }
}

#pragma warning restore 1591
