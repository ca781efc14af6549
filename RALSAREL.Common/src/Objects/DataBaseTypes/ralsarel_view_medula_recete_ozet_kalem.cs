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
    public class ralsarel_view_medula_recete_ozet_kalem : DataBaseTypes {
        
        private int urun_idField;
        
        private string urun_adiField;
        
        private int yazilan_adetField;
        
        private System.DateTime ilac_baslangic_tarihiField;
        
        private int periyot_birimField;
        
        private int periyot_tipField;
        
        private int dozField;
        
        private decimal doz_miktarField;
        
        private System.DateTime verilebilecegi_tarihField;
        
        private int satis_fatura_idField;
        
        private string recete_tipiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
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
        public int yazilan_adet {
            get {
                return this.yazilan_adetField;
            }
            set {
                this.yazilan_adetField = value;
                this.RaisePropertyChanged("yazilan_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_baslangic_tarihi {
            get {
                return this.ilac_baslangic_tarihiField;
            }
            set {
                this.ilac_baslangic_tarihiField = value;
                this.RaisePropertyChanged("ilac_baslangic_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periyot_birim {
            get {
                return this.periyot_birimField;
            }
            set {
                this.periyot_birimField = value;
                this.RaisePropertyChanged("periyot_birim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periyot_tip {
            get {
                return this.periyot_tipField;
            }
            set {
                this.periyot_tipField = value;
                this.RaisePropertyChanged("periyot_tip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doz {
            get {
                return this.dozField;
            }
            set {
                this.dozField = value;
                this.RaisePropertyChanged("doz");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doz_miktar {
            get {
                return this.doz_miktarField;
            }
            set {
                this.doz_miktarField = value;
                this.RaisePropertyChanged("doz_miktar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime verilebilecegi_tarih {
            get {
                return this.verilebilecegi_tarihField;
            }
            set {
                this.verilebilecegi_tarihField = value;
                this.RaisePropertyChanged("verilebilecegi_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_tipi {
            get {
                return this.recete_tipiField;
            }
            set {
                this.recete_tipiField = value;
                this.RaisePropertyChanged("recete_tipi");
            }
        }

        public class ColumnNames {

            public const string urun_id = "urun_id";

            public const string urun_adi = "urun_adi";

            public const string yazilan_adet = "yazilan_adet";

            public const string ilac_baslangic_tarihi = "ilac_baslangic_tarihi";

            public const string periyot_birim = "periyot_birim";

            public const string periyot_tip = "periyot_tip";

            public const string doz = "doz";

            public const string doz_miktar = "doz_miktar";

            public const string verilebilecegi_tarih = "verilebilecegi_tarih";

            public const string satis_fatura_id = "satis_fatura_id";

            public const string recete_tipi = "recete_tipi";
        }

    }
}

#pragma warning restore 1591
