using System;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_view_cari_hasta_search : DataBaseTypes
    {
        
        private string cariadiField;
        
        private int idField;
        
        private int cari_tipiField;
        
        private string carikisaadiField;
        
        private string tcknField;
        
        private string telField;
        
        private string glnField;
        
        private string kurum_adiField;
        
        private decimal emanet_bakiyeField;
        
        private decimal borc_bakiyeField;
        
        private decimal alacak_bakiyeField;
        
        private string search_textField;
        
        private string cari_tipi_textField;
        
        private bool cari_listede_gosterField;
        
        private string unvaniField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        public int cari_tipi
        {
            get
            {
                return this.cari_tipiField;
            }
            set
            {
                this.cari_tipiField = value;
                RaisePropertyChanged("cari_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carikisaadi
        {
            get
            {
                return this.carikisaadiField;
            }
            set
            {
                this.carikisaadiField = value;
                RaisePropertyChanged("carikisaadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get
            {
                return this.tcknField;
            }
            set
            {
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gln
        {
            get
            {
                return this.glnField;
            }
            set
            {
                this.glnField = value;
                RaisePropertyChanged("gln");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_adi
        {
            get
            {
                return this.kurum_adiField;
            }
            set
            {
                this.kurum_adiField = value;
                RaisePropertyChanged("kurum_adi");
            }
        }
        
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
        public string cari_tipi_text
        {
            get
            {
                return this.cari_tipi_textField;
            }
            set
            {
                this.cari_tipi_textField = value;
                RaisePropertyChanged("cari_tipi_text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cari_listede_goster
        {
            get
            {
                return this.cari_listede_gosterField;
            }
            set
            {
                this.cari_listede_gosterField = value;
                RaisePropertyChanged("cari_listede_goster");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unvani
        {
            get
            {
                return this.unvaniField;
            }
            set
            {
                this.unvaniField = value;
                RaisePropertyChanged("unvani");
            }
        }        
        
        
        public class ColumnNames
        {
            public const String cariadi = "cariadi";
            public const String id = "id";
            public const String cari_tipi = "cari_tipi";
            public const String carikisaadi = "carikisaadi";
            public const String tckn = "tckn";
            public const String tel = "tel";
            public const String gln = "gln";
            public const String kurum_adi = "kurum_adi";
            public const String emanet_bakiye = "emanet_bakiye";
            public const String borc_bakiye = "borc_bakiye";
            public const String alacak_bakiye = "alacak_bakiye";
            public const String search_text = "search_text";
            public const String cari_tipi_text = "cari_tipi_text";
            public const String cari_listede_goster = "cari_listede_goster";
            public const String unvani = "unvani";
            public ColumnNames()
            {
            }
        }
    }
}
