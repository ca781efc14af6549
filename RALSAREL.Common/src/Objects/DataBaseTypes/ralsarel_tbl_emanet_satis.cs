namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_emanet_satis : DataBaseTypes
    {
        
        private int idField;
        
        private int emanet_idField;
        
        private int satis_kalem_idField;

        public class ColumnNames
        {
            public const string id = "id";

            public const string emanet_id = "emanet_id";

            public const string satis_kalem_id = "satis_kalem_id";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_id
        {
            get
            {
                return this.emanet_idField;
            }
            set
            {
                this.emanet_idField = value;

                this.RaisePropertyChanged("emanet_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_kalem_id
        {
            get
            {
                return this.satis_kalem_idField;
            }
            set
            {
                this.satis_kalem_idField = value;

                this.RaisePropertyChanged("satis_kalem_id");
            }
        }
    }
}
