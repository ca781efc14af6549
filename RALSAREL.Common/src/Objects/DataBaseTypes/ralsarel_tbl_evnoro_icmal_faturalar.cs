namespace RALSAREL.Common.Objects.DataBaseTypes
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_evnoro_icmal_faturalar : DataBaseTypes
    {

        private int idField;

        private int icmal_idField;

        private int ralsarel_satis_fatura_idField;

        private System.DateTime created_dateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int icmal_id
        {
            get
            {
                return this.icmal_idField;
            }
            set
            {
                this.icmal_idField = value;
                RaisePropertyChanged("icmal_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ralsarel_satis_fatura_id
        {
            get
            {
                return this.ralsarel_satis_fatura_idField;
            }
            set
            {
                this.ralsarel_satis_fatura_idField = value;
                RaisePropertyChanged("ralsarel_satis_fatura_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime created_date
        {
            get
            {
                return this.created_dateField;
            }
            set
            {
                this.created_dateField = value;
                RaisePropertyChanged("created_date");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string icmal_id = "icmal_id";
            public const string ralsarel_satis_fatura_id = "ralsarel_satis_fatura_id";
            public const string created_date = "created_date";
        }
    }

}
