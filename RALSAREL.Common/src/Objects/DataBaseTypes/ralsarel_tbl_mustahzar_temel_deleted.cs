namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_mustahzar_temel_deleted : DataBaseTypes {
        
        private int urun_idField;
        
        private string urun_barkodField;
        
        private string urun_adiField;
        
        private System.DateTime silinme_tarihiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod
        {
            get
            {
                return this.urun_barkodField;
            }
            set
            {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi
        {
            get
            {
                return this.urun_adiField;
            }
            set
            {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime silinme_tarihi
        {
            get
            {
                return this.silinme_tarihiField;
            }
            set
            {
                this.silinme_tarihiField = value;
                RaisePropertyChanged("silinme_tarihi");
            }
        }
        
        public ralsarel_tbl_mustahzar_temel_deleted() {
        }
        
        public partial class ColumnNames {
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string urun_adi = "urun_adi";
            public const string silinme_tarihi = "silinme_tarihi";

            public ColumnNames() { }
        }
    }
}
