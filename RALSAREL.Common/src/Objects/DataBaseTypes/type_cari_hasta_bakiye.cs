namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class type_cari_hasta_bakiye : DataBaseTypes
    {

        private int idField;

        private bool emanet_vermeField;

        private bool veresiye_vermeField;

        private decimal veresiyeField;

        private decimal borc_bakiyeField;

        private decimal alacak_bakiyeField;

        private decimal emanet_bakiyeField;

        private decimal emanetField;

        private decimal grup_bakiyeField;

        private decimal grup_emanetField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string emanet_verme = "emanet_verme";
            public const string veresiye_verme = "veresiye_verme";
            public const string veresiye = "veresiye";
            public const string borc_bakiye = "borc_bakiye";
            public const string alacak_bakiye = "alacak_bakiye";
            public const string emanet_bakiye = "emanet_bakiye";
            public const string emanet = "emanet";
            public const string grup_bakiye = "grup_bakiye";
            public const string grup_emanet = "grup_emanet";
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool emanet_verme
        {
            get
            {
                return this.emanet_vermeField;
            }
            set
            {
                this.emanet_vermeField = value;
                RaisePropertyChanged("emanet_verme");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool veresiye_verme
        {
            get
            {
                return this.veresiye_vermeField;
            }
            set
            {
                this.veresiye_vermeField = value;
                RaisePropertyChanged("veresiye_verme");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal veresiye
        {
            get
            {
                return this.veresiyeField;
            }
            set
            {
                this.veresiyeField = value;
                RaisePropertyChanged("veresiye");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc_bakiye
        {
            get
            {
                return this.borc_bakiyeField;
            }
            set
            {
                this.borc_bakiyeField = value;
                RaisePropertyChanged("borc_bakiye");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak_bakiye
        {
            get
            {
                return this.alacak_bakiyeField;
            }
            set
            {
                this.alacak_bakiyeField = value;
                RaisePropertyChanged("alacak_bakiye");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet_bakiye
        {
            get
            {
                return this.emanet_bakiyeField;
            }
            set
            {
                this.emanet_bakiyeField = value;
                RaisePropertyChanged("emanet_bakiye");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet
        {
            get
            {
                return this.emanetField;
            }
            set
            {
                this.emanetField = value;
                RaisePropertyChanged("emanet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal grup_bakiye
        {
            get
            {
                return this.grup_bakiyeField;
            }
            set
            {
                this.grup_bakiyeField = value;
                RaisePropertyChanged("grup_bakiye");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal grup_emanet
        {
            get
            {
                return this.grup_emanetField;
            }
            set
            {
                this.grup_emanetField = value;
                RaisePropertyChanged("grup_emanet");
            }
        }
    }
}
