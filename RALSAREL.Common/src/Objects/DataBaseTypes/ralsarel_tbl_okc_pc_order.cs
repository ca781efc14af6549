namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_okc_pc_order : DataBaseTypes
    {
        private int idField;
        private int okc_idField;
        private string pc_nameField;
        private int order_noField;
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int okc_id
        {
            get
            {
                return this.okc_idField;
            }
            set
            {
                this.okc_idField = value;
                RaisePropertyChanged("okc_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pc_name
        {
            get
            {
                return this.pc_nameField;
            }
            set
            {
                this.pc_nameField = value;
                RaisePropertyChanged("pc_name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int order_no
        {
            get
            {
                return this.order_noField;
            }
            set
            {
                this.order_noField = value;
                RaisePropertyChanged("order_no");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string okc_id = "okc_id";
            public const string pc_name = "pc_name";
            public const string order_no = "order_no";

        }
    }
}
