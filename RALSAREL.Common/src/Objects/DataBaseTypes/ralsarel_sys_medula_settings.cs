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
    public class ralsarel_sys_medula_settings : DataBaseTypes
    {

        private string medula_kullanici_adiField;

        private string medula_sifreField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_kullanici_adi
        {
            get
            {
                return this.medula_kullanici_adiField;
            }
            set
            {
                this.medula_kullanici_adiField = value;
                RaisePropertyChanged("medula_kullanici_adi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_sifre
        {
            get
            {
                return this.medula_sifreField;
            }
            set
            {
                this.medula_sifreField = value;
                RaisePropertyChanged("medula_sifre");
            }
        }

        public class ColumnNames
        {
            public const string medula_kullanici_adi = "medula_kullanici_adi";
            public const string medula_sifre = "medula_sifre";
        }

    }
}
