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
    public partial class ralsarel_tbl_takas_qr_code_silinen : DataBaseTypes 
    {
        
        private int idField;

        private int takas_fatura_kalem_idField;

        private int urun_idField;

        private int mutabakat_tipiField;

        private int qr_code_idField;

        private int mutabakat_idField;

        private int mutabakat_fiyat_tipiField;
        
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
        public int takas_fatura_kalem_id {
            get {
                return this.takas_fatura_kalem_idField;
            }
            set {
                this.takas_fatura_kalem_idField = value;
                this.RaisePropertyChanged("takas_fatura_kalem_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_tipi {
            get {
                return this.mutabakat_tipiField;
            }
            set {
                this.mutabakat_tipiField = value;
                this.RaisePropertyChanged("mutabakat_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id {
            get {
                return this.qr_code_idField;
            }
            set {
                this.qr_code_idField = value;
                this.RaisePropertyChanged("qr_code_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_id {
            get {
                return this.mutabakat_idField;
            }
            set {
                this.mutabakat_idField = value;
                this.RaisePropertyChanged("mutabakat_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_fiyat_tipi {
            get {
                return this.mutabakat_fiyat_tipiField;
            }
            set {
                this.mutabakat_fiyat_tipiField = value;
                this.RaisePropertyChanged("mutabakat_fiyat_tipi");
            }
        }
        
        public partial class ColumnNames
        {
            public const string id = "id";

            public const string takas_fatura_kalem_id = "takas_fatura_kalem_id";

            public const string urun_id = "urun_id";

            public const string mutabakat_tipi = "mutabakat_tipi";

            public const string qr_code_id = "qr_code_id";

            public const string mutabakat_id = "mutabakat_id";

            public const string mutabakat_fiyat_tipi = "mutabakat_fiyat_tipi";

        }

    }
}
