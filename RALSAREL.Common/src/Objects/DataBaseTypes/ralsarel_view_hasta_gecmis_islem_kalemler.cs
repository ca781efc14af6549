#pragma warning disable 1591
namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_hasta_gecmis_islem_kalemler : DataBaseTypes {
        private int idField;

        private int fatura_idField;

        private string urun_adiField;

        private int adetField;

        private decimal birim_maliyetField;

        private decimal satis_fiyatiField;

        private decimal hasta_payiField;

        private decimal farkField;

        private decimal brut_tutarField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                RaisePropertyChanged("fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet {
            get {
                return this.adetField;
            }
            set {
                this.adetField = value;
                RaisePropertyChanged("adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_maliyet {
            get {
                return this.birim_maliyetField;
            }
            set {
                this.birim_maliyetField = value;
                RaisePropertyChanged("birim_maliyet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_fiyati {
            get {
                return this.satis_fiyatiField;
            }
            set {
                this.satis_fiyatiField = value;
                RaisePropertyChanged("satis_fiyati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_payi {
            get {
                return this.hasta_payiField;
            }
            set {
                this.hasta_payiField = value;
                RaisePropertyChanged("hasta_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fark {
            get {
                return this.farkField;
            }
            set {
                this.farkField = value;
                RaisePropertyChanged("fark");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal brut_tutar {
            get {
                return this.brut_tutarField;
            }
            set {
                this.brut_tutarField = value;
                RaisePropertyChanged("brut_tutar");
            }
        }

        public partial class ColumnNames
        {
            public const string id = "id";

            public const string fatura_id = "fatura_id";

            public const string urun_adi = "urun_adi";

            public const string adet = "adet";

            public const string birim_maliyet = "birim_maliyet";

            public const string satis_fiyati = "satis_fiyati";

            public const string hasta_payi = "hasta_payi";

            public const string fark = "fark";

            public const string brut_tutar = "brut_tutar";
        }
    }
}
#pragma warning restore 1591
