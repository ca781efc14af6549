namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    using System;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_takas_fatura_silinen : DataBaseTypes 
    {
        
        private int idField;

        private int eczane_idField;

        private int takas_tipiField;

        private System.DateTime islem_tarihiField;

        private string islem_sahibiField;

        private decimal toplam_brut_takas_tutarField;

        private decimal toplam_net_takas_tutarField;

        private int user_idField;

        private string takas_fatura_noField;

        private System.DateTime silinme_tarihiField;

        private int takas_aktarim_idField;
        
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int eczane_id {
            get {
                return this.eczane_idField;
            }
            set {
                this.eczane_idField = value;
                this.RaisePropertyChanged("eczane_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_tipi {
            get {
                return this.takas_tipiField;
            }
            set {
                this.takas_tipiField = value;
                this.RaisePropertyChanged("takas_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_sahibi {
            get {
                return this.islem_sahibiField;
            }
            set {
                this.islem_sahibiField = value;
                this.RaisePropertyChanged("islem_sahibi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_takas_tutar {
            get {
                return this.toplam_brut_takas_tutarField;
            }
            set {
                this.toplam_brut_takas_tutarField = value;
                this.RaisePropertyChanged("toplam_brut_takas_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_takas_tutar {
            get {
                return this.toplam_net_takas_tutarField;
            }
            set {
                this.toplam_net_takas_tutarField = value;
                this.RaisePropertyChanged("toplam_net_takas_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                this.RaisePropertyChanged("user_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takas_fatura_no {
            get {
                return this.takas_fatura_noField;
            }
            set {
                this.takas_fatura_noField = value;
                this.RaisePropertyChanged("takas_fatura_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime silinme_tarihi {
            get {
                return this.silinme_tarihiField;
            }
            set {
                this.silinme_tarihiField = value;
                this.RaisePropertyChanged("silinme_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_aktarim_id {
            get {
                return this.takas_aktarim_idField;
            }
            set {
                this.takas_aktarim_idField = value;
                this.RaisePropertyChanged("takas_aktarim_id");
            }
        }

        public partial class ColumnNames
        {
            public const string id = "id";

            public const string eczane_id = "eczane_id";

            public const string takas_tipi = "takas_tipi";

            public const string islem_tarihi = "islem_tarihi";

            public const string islem_sahibi = "islem_sahibi";

            public const string toplam_brut_takas_tutar = "toplam_brut_takas_tutar";

            public const string toplam_net_takas_tutar = "toplam_net_takas_tutar";

            public const string user_id = "user_id";

            public const string takas_fatura_no = "takas_fatura_no";

            public const string silinme_tarihi = "silinme_tarihi";

            public const string takas_aktarim_id = "takas_aktarim_id";

        }
    }
}
