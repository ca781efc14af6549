#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    

    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_firma : DataBaseTypes
    {


        private int kodField;

        private string maddeField;

        private int edak_kodField;

        private string adresField;

        private string ilgiliField;

        private string telField;

        private string epostaField;

        private string firma_notField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kod
        {
            get
            {
                return this.kodField;
            }
            set
            {
                this.kodField = value;
                this.RaisePropertyChanged("kod");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string madde
        {
            get
            {
                return this.maddeField;
            }
            set
            {
                this.maddeField = value;
                this.RaisePropertyChanged("madde");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int edak_kod
        {
            get
            {
                return this.edak_kodField;
            }
            set
            {
                this.edak_kodField = value;
                this.RaisePropertyChanged("edak_kod");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                this.adresField = value;
                this.RaisePropertyChanged("adres");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgili
        {
            get
            {
                return this.ilgiliField;
            }
            set
            {
                this.ilgiliField = value;
                this.RaisePropertyChanged("ilgili");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel
        {
            get
            {
                return this.telField;
            }
            set
            {
                this.telField = value;
                this.RaisePropertyChanged("tel");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eposta
        {
            get
            {
                return this.epostaField;
            }
            set
            {
                this.epostaField = value;
                this.RaisePropertyChanged("eposta");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firma_not
        {
            get
            {
                return this.firma_notField;
            }
            set
            {
                this.firma_notField = value;
                this.RaisePropertyChanged("firma_not");
            }
        }

        public class ColumnNames
        {
            public const string kod = "kod";
            public const string madde = "madde";
            public const string edak_kod = "edak_kod";
            public const string adres = "adres";
            public const string ilgili = "ilgili";
            public const string tel = "tel";
            public const string eposta = "eposta";
            public const string firma_not = "firma_not";
        }
    }
}

#pragma warning restore 1591
