namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_hazir_sms : DataBaseTypes
    {

        private int idField;

        private string baslikField;

        private string icerikField;

        private int tipiField;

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
                this.RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string baslik
        {
            get
            {
                return this.baslikField;
            }
            set
            {
                this.baslikField = value;
                this.RaisePropertyChanged("baslik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string icerik
        {
            get
            {
                return this.icerikField;
            }
            set
            {
                this.icerikField = value;
                this.RaisePropertyChanged("icerik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tipi
        {
            get
            {
                return this.tipiField;
            }
            set
            {
                this.tipiField = value;
                this.RaisePropertyChanged("tipi");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string baslik = "baslik";
            public const string icerik = "icerik";
            public const string tipi = "tipi";
        }
    }
}
