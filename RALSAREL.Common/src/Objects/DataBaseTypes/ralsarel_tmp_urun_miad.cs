namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tmp_urun_miad : DataBaseTypes
    {
        public ralsarel_tmp_urun_miad() { }

        private int urun_idField;

        private System.DateTime miadField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad
        {
            get
            {
                return this.miadField;
            }
            set
            {
                this.miadField = value;
                RaisePropertyChanged("miad");
            }
        }

        public class ColumnNames
        {
            public const string urun_id = "urun_id";            
            public const string miad = "miad";            
        }
    }
}
