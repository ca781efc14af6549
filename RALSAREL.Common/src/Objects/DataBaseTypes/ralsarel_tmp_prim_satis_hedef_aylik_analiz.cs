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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tmp_prim_satis_hedef_aylik_analiz : DataBaseTypes
    {
        
        private string hedef_secenekField;
        
        private System.DateTime donemField;
        
        private decimal toplam_fiyatField;
        
        private decimal toplam_adetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hedef_secenek
        {
            get
            {
                return this.hedef_secenekField;
            }
            set
            {
                this.hedef_secenekField = value;
                RaisePropertyChanged("hedef_secenek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime donem
        {
            get
            {
                return this.donemField;
            }
            set
            {
                this.donemField = value;
                RaisePropertyChanged("donem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fiyat
        {
            get
            {
                return this.toplam_fiyatField;
            }
            set
            {
                this.toplam_fiyatField = value;
                RaisePropertyChanged("toplam_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_adet
        {
            get
            {
                return this.toplam_adetField;
            }
            set
            {
                this.toplam_adetField = value;
                RaisePropertyChanged("toplam_adet");
            }
        }

        public class ColumnNames
        {
            public const string hedef_secenek = "hedef_secenek";
            public const string donem = "donem";
            public const string toplam_fiyat = "toplam_fiyat";
            public const string toplam_adet = "toplam_adet";
        }
    }
}
