namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_mustahzar_refgrup : DataBaseTypes {
        
        private int idField;
        
        private string esgrupField;
        
        private System.DateTime tarihField;
        
        private string refgrupField;
        
        private bool aktifField;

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
        public string esgrup
        {
            get
            {
                return this.esgrupField;
            }
            set
            {
                this.esgrupField = value;
                this.RaisePropertyChanged("esgrup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih
        {
            get
            {
                return this.tarihField;
            }
            set
            {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string refgrup
        {
            get
            {
                return this.refgrupField;
            }
            set
            {
                this.refgrupField = value;
                this.RaisePropertyChanged("refgrup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif
        {
            get
            {
                return this.aktifField;
            }
            set
            {
                this.aktifField = value;
                this.RaisePropertyChanged("aktif");
            }
        }

        public class ColumnNames 
        {
            public const string id = "id";
            public const string esgrup = "esgrup";
            public const string tarih = "tarih";
            public const string refgrup = "refgrup";
            public const string aktif = "aktif";
        }
    }
}
