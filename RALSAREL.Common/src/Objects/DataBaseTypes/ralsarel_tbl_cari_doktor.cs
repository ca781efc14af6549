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
    public class ralsarel_tbl_cari_doktor : DataBaseTypes
    {
        private int idField;

        private string adiField;

        private string doktor_diploma_tescil_noField;

        private string doktor_tipiField;

        private string doktor_diploma_noField;

        private string adresField;

        private string telField;

        private string faxField;

        private string epostaField;

        private string hastaneadiField;

        private string bransField;

        private string yandalField;

        private string gsmField;

        private string sertifikaField;

        private string sagliktesiskoduField;

        private string soyadiField;

        private string search_textField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                    this.RaisePropertyChanged("id");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string adi
        {
            get
            {
                return this.adiField;
            }
            set
            {
                this.adiField = value;
                    this.RaisePropertyChanged("adi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string doktor_diploma_tescil_no
        {
            get
            {
                return this.doktor_diploma_tescil_noField;
            }
            set
            {
                this.doktor_diploma_tescil_noField = value;
                    this.RaisePropertyChanged("doktor_diploma_tescil_no");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string doktor_tipi
        {
            get
            {
                return this.doktor_tipiField;
            }
            set
            {
                this.doktor_tipiField = value;
                    this.RaisePropertyChanged("doktor_tipi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string doktor_diploma_no
        {
            get
            {
                return this.doktor_diploma_noField;
            }
            set
            {
                this.doktor_diploma_noField = value;
                    this.RaisePropertyChanged("doktor_diploma_no");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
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

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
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

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string fax
        {
            get
            {
                return this.faxField;
            }
            set
            {
                this.faxField = value;
                    this.RaisePropertyChanged("fax");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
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

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string hastaneadi
        {
            get
            {
                return this.hastaneadiField;
            }
            set
            {
                this.hastaneadiField = value;
                    this.RaisePropertyChanged("hastaneadi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string brans
        {
            get
            {
                return this.bransField;
            }
            set
            {
                this.bransField = value;
                    this.RaisePropertyChanged("brans");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string yandal
        {
            get
            {
                return this.yandalField;
            }
            set
            {
                this.yandalField = value;
                    this.RaisePropertyChanged("yandal");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string gsm
        {
            get
            {
                return this.gsmField;
            }
            set
            {
                this.gsmField = value;
                    this.RaisePropertyChanged("gsm");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string sertifika
        {
            get
            {
                return this.sertifikaField;
            }
            set
            {
                this.sertifikaField = value;
                    this.RaisePropertyChanged("sertifika");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string sagliktesiskodu
        {
            get
            {
                return this.sagliktesiskoduField;
            }
            set
            {
                this.sagliktesiskoduField = value;
                    this.RaisePropertyChanged("sagliktesiskodu");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string soyadi
        {
            get
            {
                return this.soyadiField;
            }
            set
            {
                this.soyadiField = value;
                    this.RaisePropertyChanged("soyadi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string search_text
        {
            get
            {
                return this.search_textField;
            }
            set
            {
                this.search_textField = value;
                    this.RaisePropertyChanged("search_text");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string adi = "adi";
            public const string doktor_diploma_tescil_no = "doktor_diploma_tescil_no";
            public const string doktor_tipi = "doktor_tipi";
            public const string doktor_diploma_no = "doktor_diploma_no";
            public const string adres = "adres";
            public const string tel = "tel";
            public const string fax = "fax";
            public const string eposta = "eposta";
            public const string hastaneadi = "hastaneadi";
            public const string brans = "brans";
            public const string yandal = "yandal";
            public const string gsm = "gsm";
            public const string sertifika = "sertifika";
            public const string sagliktesiskodu = "sagliktesiskodu";
            public const string soyadi = "soyadi";
            public const string search_text = "search_text";
        }
    }
}
