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
    public partial class ralsarel_tbl_cari_eczane : DataBaseTypes
    {

        #region METHODS
        public class ColumnNames
        { public  const string id = "id"; public  const string eczaneadi = "eczaneadi"; public  const string eczanekodu = "eczanekodu"; public  const string iletisim = "iletisim"; public  const string adres = "adres"; public  const string glnno = "glnno"; public  const string tel1 = "tel1"; public  const string tel2 = "tel2"; public  const string fax = "fax"; public  const string eposta = "eposta"; public  const string web = "web"; public  const string eczaciadi = "eczaciadi"; public  const string sorumluadi = "sorumluadi"; public  const string vergidairesiadi = "vergidairesiadi"; public  const string vergino = "vergino"; public  const string il = "il"; public  const string takas_not = "takas_not"; public  const string search_text = "search_text"; public  const string takas_fiyat_tipi = "takas_fiyat_tipi"; public  const string uts_kurum_kodu = "uts_kurum_kodu";}
        #endregion

        private int idField;

        private string eczaneadiField;

        private string eczanekoduField;

        private bool iletisimField;

        private string adresField;

        private string glnnoField;

        private string tel1Field;

        private string tel2Field;

        private string faxField;

        private string epostaField;

        private string webField;

        private string eczaciadiField;

        private string sorumluadiField;

        private string vergidairesiadiField;

        private string verginoField;

        private string ilField;

        private string takas_notField;

        private string search_textField;

        private int takas_fiyat_tipiField;

        private string uts_kurum_koduField;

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
        public string eczaneadi
        {
            get
            {
                return this.eczaneadiField;
            }
            set
            {
                this.eczaneadiField = value;
                RaisePropertyChanged("eczaneadi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eczanekodu
        {
            get
            {
                return this.eczanekoduField;
            }
            set
            {
                this.eczanekoduField = value;
                RaisePropertyChanged("eczanekodu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool iletisim
        {
            get
            {
                return this.iletisimField;
            }
            set
            {
                this.iletisimField = value;
                RaisePropertyChanged("iletisim");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string glnno
        {
            get
            {
                return this.glnnoField;
            }
            set
            {
                this.glnnoField = value;
                RaisePropertyChanged("glnno");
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
        public string fax
        {
            get
            {
                return this.faxField;
            }
            set
            {
                this.faxField = value;
                RaisePropertyChanged("fax");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string web
        {
            get
            {
                return this.webField;
            }
            set
            {
                this.webField = value;
                RaisePropertyChanged("web");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eczaciadi
        {
            get
            {
                return this.eczaciadiField;
            }
            set
            {
                this.eczaciadiField = value;
                RaisePropertyChanged("eczaciadi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sorumluadi
        {
            get
            {
                return this.sorumluadiField;
            }
            set
            {
                this.sorumluadiField = value;
                RaisePropertyChanged("sorumluadi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergidairesiadi
        {
            get
            {
                return this.vergidairesiadiField;
            }
            set
            {
                this.vergidairesiadiField = value;
                RaisePropertyChanged("vergidairesiadi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergino
        {
            get
            {
                return this.verginoField;
            }
            set
            {
                this.verginoField = value;
                RaisePropertyChanged("vergino");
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
        public string takas_not
        {
            get
            {
                return this.takas_notField;
            }
            set
            {
                this.takas_notField = value;
                RaisePropertyChanged("takas_not");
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_fiyat_tipi
        {
            get
            {
                return this.takas_fiyat_tipiField;
            }
            set
            {
                this.takas_fiyat_tipiField = value;
                RaisePropertyChanged("takas_fiyat_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uts_kurum_kodu
        {
            get
            {
                return this.uts_kurum_koduField;
            }
            set
            {
                this.uts_kurum_koduField = value;
                RaisePropertyChanged("uts_kurum_kodu");
            }
        }
    }
}
