namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_deneme : DataBaseTypes
    {
        
        private int denField;

        public class ColumnNames
        {
            public const string den = "den";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int den
        {
            get
            {
                return this.denField;
            }
            set
            {
                this.denField = value;

                this.RaisePropertyChanged("den");
            }
        }
    }
}
