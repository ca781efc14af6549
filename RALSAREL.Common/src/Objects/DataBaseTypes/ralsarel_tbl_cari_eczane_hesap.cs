using System;
using System.Web;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_cari_eczane_hesap : DataBaseTypes
    {

        private int idField;

        private int eczaneidField;

        private string bankaadiField;

        private string subenoField;

        private string hesapnoField;

        private string ibanField;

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
        public int eczaneid
        {
            get
            {
                return this.eczaneidField;
            }
            set
            {
                this.eczaneidField = value;
                RaisePropertyChanged("eczaneid");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bankaadi
        {
            get
            {
                return this.bankaadiField;
            }
            set
            {
                this.bankaadiField = value;
                RaisePropertyChanged("bankaadi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subeno
        {
            get
            {
                return this.subenoField;
            }
            set
            {
                this.subenoField = value;
                RaisePropertyChanged("subeno");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hesapno
        {
            get
            {
                return this.hesapnoField;
            }
            set
            {
                this.hesapnoField = value;
                RaisePropertyChanged("hesapno");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string iban
        {
            get
            {
                return this.ibanField;
            }
            set
            {
                this.ibanField = value;
                RaisePropertyChanged("iban");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string eczaneid = "eczaneid";
            public const string bankaadi = "bankaadi";
            public const string subeno = "subeno";
            public const string hesapno = "hesapno";
            public const string iban = "iban";
        }
    }
}
