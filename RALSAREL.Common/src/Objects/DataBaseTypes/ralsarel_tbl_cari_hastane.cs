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
    public class ralsarel_tbl_cari_hastane : DataBaseTypes
    {

        private int idField;

        private string hastanenoField;

        private string hastaneadiField;

        private int basamakField;

        private bool ozelhastaneField;

        private string adres1Field;

        private string tel1Field;

        private string tel2Field;

        private string vergi_dairesi_adiField;

        private string vergi_noField;

        private string ilField;

        private string muhasebekoduField;

        private string ilgilikisiField;

        private string ilgilitelField;

        private string search_textField;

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
        public int basamak
        {
            get
            {
                return this.basamakField;
            }
            set
            {
                this.basamakField = value;
                RaisePropertyChanged("basamak");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ozelhastane
        {
            get
            {
                return this.ozelhastaneField;
            }
            set
            {
                this.ozelhastaneField = value;
                RaisePropertyChanged("ozelhastane");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres1
        {
            get
            {
                return this.adres1Field;
            }
            set
            {
                this.adres1Field = value;
                RaisePropertyChanged("adres1");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel1
        {
            get
            {
                return this.tel1Field;
            }
            set
            {
                this.tel1Field = value;
                RaisePropertyChanged("tel1");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel2
        {
            get
            {
                return this.tel2Field;
            }
            set
            {
                this.tel2Field = value;
                RaisePropertyChanged("tel2");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_dairesi_adi
        {
            get
            {
                return this.vergi_dairesi_adiField;
            }
            set
            {
                this.vergi_dairesi_adiField = value;
                RaisePropertyChanged("vergi_dairesi_adi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_no
        {
            get
            {
                return this.vergi_noField;
            }
            set
            {
                this.vergi_noField = value;
                RaisePropertyChanged("vergi_no");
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


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string muhasebekodu
        {
            get
            {
                return this.muhasebekoduField;
            }
            set
            {
                this.muhasebekoduField = value;
                RaisePropertyChanged("muhasebekodu");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgilikisi
        {
            get
            {
                return this.ilgilikisiField;
            }
            set
            {
                this.ilgilikisiField = value;
                RaisePropertyChanged("ilgilikisi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgilitel
        {
            get
            {
                return this.ilgilitelField;
            }
            set
            {
                this.ilgilitelField = value;
                RaisePropertyChanged("ilgilitel");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string search_text
        {
            get
            {
                return this.search_textField;
            }
            set
            {
                this.search_textField = value;
                RaisePropertyChanged("search_text");
            }
        }


        public class ColumnNames
        {
            public const string id = "id";
            public const string hastaneno = "hastaneno";
            public const string hastaneadi = "hastaneadi";
            public const string basamak = "basamak";
            public const string ozelhastane = "ozelhastane";
            public const string adres1 = "adres1";
            public const string tel1 = "tel1";
            public const string tel2 = "tel2";
            public const string vergi_dairesi_adi = "vergi_dairesi_adi";
            public const string vergi_no = "vergi_no";
            public const string il = "il";
            public const string muhasebekodu = "muhasebekodu";
            public const string ilgilikisi = "ilgilikisi";
            public const string ilgilitel = "ilgilitel";
            public const string search_text = "search_text";
        }
    }
}
