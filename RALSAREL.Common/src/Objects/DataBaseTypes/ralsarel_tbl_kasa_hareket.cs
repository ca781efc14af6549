namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kasa_hareket : DataBaseTypes {
        
        private int idField;
        
        private System.DateTime islem_tarihiField;
        
        private decimal kasa_girisField;
        
        private decimal kasa_cikisField;
        
        private int user_idField;
        
        private bool kasa_belirle_islemiField;
        
        private bool hareketlere_isleField;
        
        private int kasa_belirle_idField;
        
        private int kasa_user_idField;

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
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_giris
        {
            get
            {
                return this.kasa_girisField;
            }
            set
            {
                this.kasa_girisField = value;
                this.RaisePropertyChanged("kasa_giris");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_cikis
        {
            get
            {
                return this.kasa_cikisField;
            }
            set
            {
                this.kasa_cikisField = value;
                this.RaisePropertyChanged("kasa_cikis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
                this.RaisePropertyChanged("user_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kasa_belirle_islemi
        {
            get
            {
                return this.kasa_belirle_islemiField;
            }
            set
            {
                this.kasa_belirle_islemiField = value;
                this.RaisePropertyChanged("kasa_belirle_islemi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool hareketlere_isle
        {
            get
            {
                return this.hareketlere_isleField;
            }
            set
            {
                this.hareketlere_isleField = value;
                this.RaisePropertyChanged("hareketlere_isle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasa_belirle_id
        {
            get
            {
                return this.kasa_belirle_idField;
            }
            set
            {
                this.kasa_belirle_idField = value;
                this.RaisePropertyChanged("kasa_belirle_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasa_user_id
        {
            get
            {
                return this.kasa_user_idField;
            }
            set
            {
                this.kasa_user_idField = value;
                this.RaisePropertyChanged("kasa_user_id");
            }
        }

        public class ColumnNames 
        {
            public const string id = "id";
            public const string islem_tarihi = "islem_tarihi";
            public const string kasa_giris = "kasa_giris";
            public const string kasa_cikis = "kasa_cikis";
            public const string user_id = "user_id";
            public const string kasa_belirle_islemi = "kasa_belirle_islemi";
            public const string hareketlere_isle = "hareketlere_isle";
            public const string kasa_belirle_id = "kasa_belirle_id";
            public const string kasa_user_id = "kasa_user_id";
        }
    }
}
