using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_rpt_recete_kayit_defteri : DataBaseTypes
    {
        
        private long idField;
        
        private int defter_noField;
        
        private System.DateTime recete_tarihiField;
        
        private string provizyonField;
        
        private string protokol_noField;
        
        private string doktor_adiField;
        
        private string diploma_noField;
        
        private string urun_adiField;
        
        private int miktarField;
        
        private decimal gecerli_brut_satir_tutariField;
        
        private string hasta_adiField;
        
        private string hasta_tcknField;
        
        private string recete_turuField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int defter_no {
            get {
                return this.defter_noField;
            }
            set {
                this.defter_noField = value;
                this.RaisePropertyChanged("defter_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                this.RaisePropertyChanged("recete_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string provizyon {
            get {
                return this.provizyonField;
            }
            set {
                this.provizyonField = value;
                this.RaisePropertyChanged("provizyon");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diploma_no {
            get {
                return this.diploma_noField;
            }
            set {
                this.diploma_noField = value;
                this.RaisePropertyChanged("diploma_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_brut_satir_tutari {
            get {
                return this.gecerli_brut_satir_tutariField;
            }
            set {
                this.gecerli_brut_satir_tutariField = value;
                this.RaisePropertyChanged("gecerli_brut_satir_tutari");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_tckn {
            get {
                return this.hasta_tcknField;
            }
            set {
                this.hasta_tcknField = value;
                this.RaisePropertyChanged("hasta_tckn");
            }
        }
        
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
        
        public class ColumnNames
        {
            public const string id = "id";

            public const string defter_no = "defter_no";

            public const string recete_tarihi = "recete_tarihi";

            public const string provizyon = "provizyon";

            public const string protokol_no = "protokol_no";

            public const string doktor_adi = "doktor_adi";

            public const string diploma_no = "diploma_no";

            public const string urun_adi = "urun_adi";

            public const string miktar = "miktar";

            public const string gecerli_brut_satir_tutari = "gecerli_brut_satir_tutari";

            public const string hasta_adi = "hasta_adi";

            public const string hasta_tckn = "hasta_tckn";

            public const string recete_turu = "recete_turu";

        }
    }
}
