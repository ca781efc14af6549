namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_satis_fatura_log : DataBaseTypes
    {
        
        private int idField;
        
        private string carikisaadiField;
        
        private int islem_tipiField;
        
        private int odeme_tipiField;
        
        private decimal tutarField;
        
        private bool medulaliField;
        
        private decimal toplam_brut_fiyatField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carikisaadi {
            get {
                return this.carikisaadiField;
            }
            set {
                this.carikisaadiField = value;
                RaisePropertyChanged("carikisaadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odeme_tipi {
            get {
                return this.odeme_tipiField;
            }
            set {
                this.odeme_tipiField = value;
                RaisePropertyChanged("odeme_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool medulali {
            get {
                return this.medulaliField;
            }
            set {
                this.medulaliField = value;
                RaisePropertyChanged("medulali");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
    }
    
    public partial class ralsarel_view_satis_fatura_log : DataBaseTypes
    {
        
        public class ColumnNames
        {
            
            public const string id = "id";
            
            public const string carikisaadi = "carikisaadi";
            
            public const string islem_tipi = "islem_tipi";
            
            public const string odeme_tipi = "odeme_tipi";
            
            public const string tutar = "tutar";
            
            public const string medulali = "medulali";
            
            public const string toplam_brut_fiyat = "toplam_brut_fiyat";
        }
    }
}
