namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_filtre : DataBaseTypes
    {

        private short idField;

        private short filtre_tipiField;

        private string filtre_ismiField;

        private bool is_editableField;

        private string filtre_xmlField;

        private string filtre_aciklamaField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                base.RaisePropertyChanged("id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short filtre_tipi
        {
            get
            {
                return this.filtre_tipiField;
            }
            set
            {
                this.filtre_tipiField = value;
                base.RaisePropertyChanged("filtre_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filtre_ismi
        {
            get
            {
                return this.filtre_ismiField;
            }
            set
            {
                this.filtre_ismiField = value;
                base.RaisePropertyChanged("filtre_ismi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_editable
        {
            get
            {
                return this.is_editableField;
            }
            set
            {
                this.is_editableField = value;
                base.RaisePropertyChanged("is_editable");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filtre_xml
        {
            get
            {
                return this.filtre_xmlField;
            }
            set
            {
                this.filtre_xmlField = value;
                base.RaisePropertyChanged("filtre_xml");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filtre_aciklama
        {
            get
            {
                return this.filtre_aciklamaField;
            }
            set
            {
                this.filtre_aciklamaField = value;
                base.RaisePropertyChanged("filtre_aciklama");
            }
        }
    }

    public partial class ralsarel_tbl_filtre
        : DataBaseTypes
    {
        public class ColumnNames
        {
            public const string id = "id";
            public const string filtre_tipi = "filtre_tipi";
            public const string filtre_ismi = "filtre_ismi";
            public const string is_editable = "is_editable";
            public const string filtre_xml = "filtre_xml";
            public const string filtre_aciklama = "filtre_aciklama";


        }
    }
}
