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
    public partial class ralsarel_tbl_hasta_teshis_grup : DataBaseTypes
    {

        #region METHODS
        public class ColumnNames
        { public  const string id = "id"; public  const string grup_ismi = "grup_ismi"; public  const string grup_kodu = "grup_kodu";}
        #endregion

        private int idField;

        private string grup_ismiField;

        private string grup_koduField;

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
        public string grup_ismi
        {
            get
            {
                return this.grup_ismiField;
            }
            set
            {
                this.grup_ismiField = value;
                RaisePropertyChanged("grup_ismi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grup_kodu
        {
            get
            {
                return this.grup_koduField;
            }
            set
            {
                this.grup_koduField = value;
                RaisePropertyChanged("grup_kodu");
            }
        }
    }
}
