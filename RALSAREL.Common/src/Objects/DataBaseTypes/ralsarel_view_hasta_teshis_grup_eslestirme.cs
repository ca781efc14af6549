namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_hasta_teshis_grup_eslestirme : DataBaseTypes
    {
        private int teshis_grup_idField;

        private int hasta_idField;

        private System.DateTime eklenme_tarihiField;

        private int idField;

        private string hasta_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int teshis_grup_id
        {
            get
            {
                return this.teshis_grup_idField;
            }
            set
            {
                this.teshis_grup_idField = value;
                this.RaisePropertyChanged("teshis_grup_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime eklenme_tarihi
        {
            get
            {
                return this.eklenme_tarihiField;
            }
            set
            {
                this.eklenme_tarihiField = value;
                this.RaisePropertyChanged("eklenme_tarihi");
            }
        }
        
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
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        public class ColumnNames
        {
            public const string teshis_grup_id = "teshis_grup_id";
            public const string hasta_id = "hasta_id";
            public const string eklenme_tarihi = "eklenme_tarihi";
            public const string id = "id";
            public const string hasta_adi = "hasta_adi";
        }
    }
}
