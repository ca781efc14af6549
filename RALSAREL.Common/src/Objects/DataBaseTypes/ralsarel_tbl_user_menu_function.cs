namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_user_menu_function : DataBaseTypes
    {

        private int idField;

        private string tagField;

        private string search_textField;

        private string display_textField;

        private bool kibrisField;

        private string aciklamaField;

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
                base.RaisePropertyChanged("id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tag
        {
            get
            {
                return this.tagField;
            }
            set
            {
                this.tagField = value;
                base.RaisePropertyChanged("tag");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string search_text
        {
            get
            {
                return this.search_textField;
            }
            set
            {
                this.search_textField = value;
                base.RaisePropertyChanged("search_text");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string display_text
        {
            get
            {
                return this.display_textField;
            }
            set
            {
                this.display_textField = value;
                base.RaisePropertyChanged("display_text");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kibris
        {
            get
            {
                return this.kibrisField;
            }
            set
            {
                this.kibrisField = value;
                base.RaisePropertyChanged("kibris");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama
        {
            get
            {
                return this.aciklamaField;
            }
            set
            {
                this.aciklamaField = value;
                base.RaisePropertyChanged("aciklama");
            }
        }
    }

    public partial class ralsarel_tbl_user_menu_function
        : DataBaseTypes
    {
        public class ColumnNames
        {
            public const string id = "id";
            public const string tag = "tag";
            public const string search_text = "search_text";
            public const string display_text = "display_text";
            public const string kibris = "kibris";
            public const string aciklama = "aciklama";


        }
    }
}
