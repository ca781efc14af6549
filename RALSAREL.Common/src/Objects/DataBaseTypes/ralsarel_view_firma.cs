namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_firma : DataBaseTypes
    {
        private int kodField;

        private string maddeField;

        private int edak_kodField;

        private int firma_idField;

        private long urun_adetField;

        private string adresField;

        private string ilgiliField;

        private string telField;

        private string epostaField;

        private string firma_notField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kod
        {
            get
            {
                return this.kodField;
            }
            set
            {
                this.kodField = value;
                RaisePropertyChanged("kod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string madde
        {
            get
            {
                return this.maddeField;
            }
            set
            {
                this.maddeField = value;
                RaisePropertyChanged("madde");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int edak_kod
        {
            get
            {
                return this.edak_kodField;
            }
            set
            {
                this.edak_kodField = value;
                RaisePropertyChanged("edak_kod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int firma_id
        {
            get
            {
                return this.firma_idField;
            }
            set
            {
                this.firma_idField = value;
                RaisePropertyChanged("firma_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long urun_adet
        {
            get
            {
                return this.urun_adetField;
            }
            set
            {
                this.urun_adetField = value;
                RaisePropertyChanged("urun_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                this.adresField = value;
                RaisePropertyChanged("adres");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgili
        {
            get
            {
                return this.ilgiliField;
            }
            set
            {
                this.ilgiliField = value;
                RaisePropertyChanged("ilgili");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel
        {
            get
            {
                return this.telField;
            }
            set
            {
                this.telField = value;
                RaisePropertyChanged("tel");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eposta
        {
            get
            {
                return this.epostaField;
            }
            set
            {
                this.epostaField = value;
                RaisePropertyChanged("eposta");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firma_not
        {
            get
            {
                return this.firma_notField;
            }
            set
            {
                this.firma_notField = value;
                RaisePropertyChanged("firma_not");
            }
        }
        public ralsarel_view_firma()
        {
        }
        public class ColumnNames
        {
            public const string kod= "kod";
            public const string madde= "madde";
            public const string edak_kod= "edak_kod";
            public const string firma_id= "firma_id";
            public const string urun_adet= "urun_adet";
            public const string adres= "adres";
            public const string ilgili= "ilgili";
            public const string tel= "tel";
            public const string eposta= "eposta";
            public const string firma_not= "firma_not";
        }
    }
}
