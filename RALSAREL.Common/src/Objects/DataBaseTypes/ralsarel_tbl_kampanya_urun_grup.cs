using System;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kampanya_urun_grup : DataBaseTypes
    {
        
        private int idField;
        
        private string grupadiField;
        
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
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grupadi
        {
            get
            {
                return this.grupadiField;
            }
            set
            {
                this.grupadiField = value;
                RaisePropertyChanged("grupadi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string grupadi = "grupadi";
        }
    }
}
