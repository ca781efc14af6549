using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_sys_service_settings : DataBaseTypes
    {
        private string mobil_kullanici_adiField;

        private string mobil_baglanti_sifreField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string mobil_kullanici_adi
        {
            get
            {
                return this.mobil_kullanici_adiField;
            }
            set
            {
                this.mobil_kullanici_adiField = value;
                    this.RaisePropertyChanged("mobil_kullanici_adi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string mobil_baglanti_sifre
        {
            get
            {
                return this.mobil_baglanti_sifreField;
            }
            set
            {
                this.mobil_baglanti_sifreField = value;
                    this.RaisePropertyChanged("mobil_baglanti_sifre");
            }
        }
        public class ColumnNames
        {
            public const string mobil_kullanici_adi = "mobil_kullanici_adi";
            public const string mobil_baglanti_sifre = "mobil_baglanti_sifre";
        }
    }
}
