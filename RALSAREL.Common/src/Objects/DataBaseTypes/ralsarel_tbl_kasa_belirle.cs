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
    public class ralsarel_tbl_kasa_belirle : DataBaseTypes
    {
        
        private int idField;
        
        private System.DateTime kasa_belirleme_tarihField;
        
        private decimal tutarField;
        
        private int user_idField;
        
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
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kasa_belirleme_tarih
        {
            get
            {
                return this.kasa_belirleme_tarihField;
            }
            set
            {
                this.kasa_belirleme_tarihField = value;
                RaisePropertyChanged("kasa_belirleme_tarih");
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
        public int kasa_user_id
        {
            get
            {
                return this.kasa_user_idField;
            }
            set
            {
                this.kasa_user_idField = value;
                RaisePropertyChanged("kasa_user_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string kasa_belirleme_tarih = "kasa_belirleme_tarih";
            public const string tutar = "tutar";
            public const string user_id = "user_id";
            public const string kasa_user_id = "kasa_user_id";
        }        
    }
}
