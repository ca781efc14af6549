using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_medula_erecete_bilgi : DataBaseTypes
    {

        #region METHODS
        public class ColumnNames
        { public  const string id = "id"; public  const string erecete_no = "erecete_no"; public  const string erecete_html = "erecete_html";}
        #endregion

        private int idField;

        private string erecete_noField;

        private string erecete_htmlField;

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
        public string erecete_no
        {
            get
            {
                return this.erecete_noField;
            }
            set
            {
                this.erecete_noField = value;
                RaisePropertyChanged("erecete_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_html
        {
            get
            {
                return this.erecete_htmlField;
            }
            set
            {
                this.erecete_htmlField = value;
                RaisePropertyChanged("erecete_html");
            }
        }
    }
}
