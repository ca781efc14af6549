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
    public partial class temp_tbl_tesisler : DataBaseTypes
    {

        #region METHODS
        public class ColumnNames
        { public  const string hastaneno = "hastaneno"; public  const string hastaneadi = "hastaneadi"; public  const string il = "il";}
        #endregion

        private string hastanenoField;

        private string hastaneadiField;

        private string ilField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastaneno
        {
            get
            {
                return this.hastanenoField;
            }
            set
            {
                this.hastanenoField = value;
                RaisePropertyChanged("hastaneno");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastaneadi
        {
            get
            {
                return this.hastaneadiField;
            }
            set
            {
                this.hastaneadiField = value;
                RaisePropertyChanged("hastaneadi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string il
        {
            get
            {
                return this.ilField;
            }
            set
            {
                this.ilField = value;
                RaisePropertyChanged("il");
            }
        }
    }
}
