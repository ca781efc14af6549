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
    public partial class ralsarel_view_alis_fatura_log : DataBaseTypes
    {
        
        private int fatura_idField;
        
        private string carikisaadiField;
        
        private short islem_tipiField;
        
        private short fatura_tipiField;
        
        private string fatura_noField;
        
        private string irsaliye_noField;
        
        private bool efatura_aktarimField;
        
        private decimal toplam_brut_fiyatField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id
        {
            get
            {
                return this.fatura_idField;
            }
            set
            {
                this.fatura_idField = value;
                RaisePropertyChanged("fatura_id");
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
        public short islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short fatura_tipi
        {
            get
            {
                return this.fatura_tipiField;
            }
            set
            {
                this.fatura_tipiField = value;
                RaisePropertyChanged("fatura_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no
        {
            get
            {
                return this.fatura_noField;
            }
            set
            {
                this.fatura_noField = value;
                RaisePropertyChanged("fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string irsaliye_no
        {
            get
            {
                return this.irsaliye_noField;
            }
            set
            {
                this.irsaliye_noField = value;
                RaisePropertyChanged("irsaliye_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool efatura_aktarim
        {
            get
            {
                return this.efatura_aktarimField;
            }
            set
            {
                this.efatura_aktarimField = value;
                RaisePropertyChanged("efatura_aktarim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat
        {
            get
            {
                return this.toplam_brut_fiyatField;
            }
            set
            {
                this.toplam_brut_fiyatField = value;
                RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
                
        public class ColumnNames
        {
            public const String fatura_id = "fatura_id";
            public const String carikisaadi = "carikisaadi";
            public const String islem_tipi = "islem_tipi";
            public const String fatura_tipi = "fatura_tipi";
            public const String fatura_no = "fatura_no";
            public const String irsaliye_no = "irsaliye_no";
            public const String efatura_aktarim = "efatura_aktarim";
            public const String toplam_brut_fiyat = "toplam_brut_fiyat";
            public ColumnNames()
            {
            }
        }
    }
}
