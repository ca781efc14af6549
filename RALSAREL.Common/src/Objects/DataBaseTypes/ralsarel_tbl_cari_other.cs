using System;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_cari_other : DataBaseTypes
    {
        
        private int idField;
        
        private string cariadiField;
        
        private string telField;
        
        private string faxField;
        
        private string epostaField;
        
        private string yetkilikisiField;
        
        private string verginoField;
        
        private string carikoduField;
        
        private string vergi_dairesi_adiField;
        
        private string adresField;
        
        private string search_textField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cariadi
        {
            get
            {
                return this.cariadiField;
            }
            set
            {
                this.cariadiField = value;
                RaisePropertyChanged("cariadi");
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
        public string yetkilikisi
        {
            get
            {
                return this.yetkilikisiField;
            }
            set
            {
                this.yetkilikisiField = value;
                RaisePropertyChanged("yetkilikisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carikodu
        {
            get
            {
                return this.carikoduField;
            }
            set
            {
                this.carikoduField = value;
                RaisePropertyChanged("carikodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
            public const string cariadi = "cariadi";
            public const string tel = "tel";
            public const string fax = "fax";
            public const string eposta = "eposta";
            public const string yetkilikisi = "yetkilikisi";
            public const string vergino = "vergino";
            public const string carikodu = "carikodu";
            public const string vergi_dairesi_adi = "vergi_dairesi_adi";
            public const string adres = "adres";
            public const string search_text = "search_text";
        }
    }
}
