#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_medula_recete_ozet : DataBaseTypes {
        
        private int idField;
        
        private int fatura_idField;
        
        private string erecete_noField;
        
        private string doktor_diploma_tescil_noField;
        
        private string islem_noField;
        
        private string hasta_adi_soyadiField;
        
        private string hasta_tcField;
        
        private System.DateTime dogum_tarihiField;
        
        private string doktor_adi_soyadiField;
        
        private decimal borc_bakiyeField;
        
        private decimal emanet_bakiyeField;
        
        private decimal alacak_bakiyeField;
        
        private string tel1Field;
        
        private string gsm1Field;
        
        private string hasta_notuField;
        
        private string teslim_alanField;
        
        private string array_aggField;
        
        private bool kontrol_edildiField;
        
        private string atanan_kullaniciField;
        
        private string recete_notuField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                this.RaisePropertyChanged("fatura_id");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_diploma_tescil_no {
            get {
                return this.doktor_diploma_tescil_noField;
            }
            set {
                this.doktor_diploma_tescil_noField = value;
                this.RaisePropertyChanged("doktor_diploma_tescil_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi_soyadi {
            get {
                return this.hasta_adi_soyadiField;
            }
            set {
                this.hasta_adi_soyadiField = value;
                this.RaisePropertyChanged("hasta_adi_soyadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_tc {
            get {
                return this.hasta_tcField;
            }
            set {
                this.hasta_tcField = value;
                this.RaisePropertyChanged("hasta_tc");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dogum_tarihi {
            get {
                return this.dogum_tarihiField;
            }
            set {
                this.dogum_tarihiField = value;
                this.RaisePropertyChanged("dogum_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_adi_soyadi {
            get {
                return this.doktor_adi_soyadiField;
            }
            set {
                this.doktor_adi_soyadiField = value;
                this.RaisePropertyChanged("doktor_adi_soyadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc_bakiye {
            get {
                return this.borc_bakiyeField;
            }
            set {
                this.borc_bakiyeField = value;
                this.RaisePropertyChanged("borc_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet_bakiye {
            get {
                return this.emanet_bakiyeField;
            }
            set {
                this.emanet_bakiyeField = value;
                this.RaisePropertyChanged("emanet_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak_bakiye {
            get {
                return this.alacak_bakiyeField;
            }
            set {
                this.alacak_bakiyeField = value;
                this.RaisePropertyChanged("alacak_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
                this.RaisePropertyChanged("tel1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm1 {
            get {
                return this.gsm1Field;
            }
            set {
                this.gsm1Field = value;
                this.RaisePropertyChanged("gsm1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_notu {
            get {
                return this.hasta_notuField;
            }
            set {
                this.hasta_notuField = value;
                this.RaisePropertyChanged("hasta_notu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string teslim_alan {
            get {
                return this.teslim_alanField;
            }
            set {
                this.teslim_alanField = value;
                this.RaisePropertyChanged("teslim_alan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string array_agg {
            get {
                return this.array_aggField;
            }
            set {
                this.array_aggField = value;
                this.RaisePropertyChanged("array_agg");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kontrol_edildi {
            get {
                return this.kontrol_edildiField;
            }
            set {
                this.kontrol_edildiField = value;
                this.RaisePropertyChanged("kontrol_edildi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atanan_kullanici {
            get {
                return this.atanan_kullaniciField;
            }
            set {
                this.atanan_kullaniciField = value;
                this.RaisePropertyChanged("atanan_kullanici");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_notu {
            get {
                return this.recete_notuField;
            }
            set {
                this.recete_notuField = value;
                this.RaisePropertyChanged("recete_notu");
            }
        }

        public class ColumnNames {
            public const string id = "id";

            public const string fatura_id = "fatura_id";

            public const string erecete_no = "erecete_no";

            public const string doktor_diploma_tescil_no = "doktor_diploma_tescil_no";

            public const string islem_no = "islem_no";

            public const string hasta_adi_soyadi = "hasta_adi_soyadi";

            public const string hasta_tc = "hasta_tc";

            public const string dogum_tarihi = "dogum_tarihi";

            public const string doktor_adi_soyadi = "doktor_adi_soyadi";

            public const string borc_bakiye = "borc_bakiye";

            public const string emanet_bakiye = "emanet_bakiye";

            public const string alacak_bakiye = "alacak_bakiye";

            public const string tel1 = "tel1";

            public const string gsm1 = "gsm1";

            public const string hasta_notu = "hasta_notu";

            public const string teslim_alan = "teslim_alan";

            public const string array_agg = "array_agg";

            public const string kontrol_edildi = "kontrol_edildi";

            public const string atanan_kullanici = "atanan_kullanici";

            public const string recete_notu = "recete_notu";
        }

    }
}

#pragma warning restore 1591
