namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_hasta_musteri_grup : DataBaseTypes
    {
        private int idField;

        private string grup_ismiField;

        private string grupField;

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
        public string grup_ismi
        {
            get
            {
                return this.grup_ismiField;
            }
            set
            {
                this.grup_ismiField = value;
                this.RaisePropertyChanged("grup_ismi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grup
        {
            get
            {
                return this.grupField;
            }
            set
            {
                this.grupField = value;
                this.RaisePropertyChanged("grup");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string grup_ismi = "grup_ismi";
            public const string grup = "grup";
        }
    }
}
