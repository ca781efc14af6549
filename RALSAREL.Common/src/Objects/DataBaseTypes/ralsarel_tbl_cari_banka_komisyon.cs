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
    public class ralsarel_tbl_cari_banka_komisyon : DataBaseTypes
    {
        
        private int idField;
        
        private int banka_idField;
        
        private int ayField;
        
        private decimal komisyonField;
        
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
        public int banka_id
        {
            get
            {
                return this.banka_idField;
            }
            set
            {
                this.banka_idField = value;
                RaisePropertyChanged("banka_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ay
        {
            get
            {
                return this.ayField;
            }
            set
            {
                this.ayField = value;
                RaisePropertyChanged("ay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal komisyon
        {
            get
            {
                return this.komisyonField;
            }
            set
            {
                this.komisyonField = value;
                RaisePropertyChanged("komisyon");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string banka_id = "banka_id";
            public const string ay = "ay";
            public const string komisyon = "komisyon";
        }        
    }
}
