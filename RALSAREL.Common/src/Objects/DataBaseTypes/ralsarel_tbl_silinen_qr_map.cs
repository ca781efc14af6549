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
    public class ralsarel_tbl_silinen_qr_map : DataBaseTypes
    {
        
        private int idField;
        
        private int kalem_idField;
        
        private int qr_code_idField;
        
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
        public int kalem_id
        {
            get
            {
                return this.kalem_idField;
            }
            set
            {
                this.kalem_idField = value;
                RaisePropertyChanged("kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id
        {
            get
            {
                return this.qr_code_idField;
            }
            set
            {
                this.qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string kalem_id = "kalem_id";
            public const string qr_code_id = "qr_code_id";
        }
    }
}
