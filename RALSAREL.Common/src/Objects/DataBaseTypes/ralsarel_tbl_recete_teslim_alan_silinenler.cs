namespace RALSAREL.Common.Objects.DataBaseTypes
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_recete_teslim_alan_silinenler: DataBaseTypes
    {

        private int idField;

        private int recete_sahibi_idField;

        private int teslim_alan_idField;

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
        public int recete_sahibi_id
        {
            get
            {
                return this.recete_sahibi_idField;
            }
            set
            {
                this.recete_sahibi_idField = value;
                RaisePropertyChanged("recete_sahibi_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int teslim_alan_id
        {
            get
            {
                return this.teslim_alan_idField;
            }
            set
            {
                this.teslim_alan_idField = value;
                RaisePropertyChanged("teslim_alan_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string recete_sahibi_id = "recete_sahibi_id";
            public const string teslim_alan_id = "teslim_alan_id";
        }
    }
}
