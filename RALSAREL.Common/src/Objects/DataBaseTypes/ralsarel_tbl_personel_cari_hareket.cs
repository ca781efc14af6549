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
    public class ralsarel_tbl_personel_cari_hareket : DataBaseTypes
    {
        
        private int idField;
        
        private int user_idField;
        
        private System.DateTime islem_tarihiField;
        
        private int islem_tipiField;
        
        private decimal tutarField;
        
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
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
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
                RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar
        {
            get
            {
                return this.tutarField;
            }
            set
            {
                this.tutarField = value;
                RaisePropertyChanged("tutar");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string user_id = "user_id";
            public const string islem_tarihi = "islem_tarihi";
            public const string islem_tipi = "islem_tipi";
            public const string tutar = "tutar";
        }
    }
}
