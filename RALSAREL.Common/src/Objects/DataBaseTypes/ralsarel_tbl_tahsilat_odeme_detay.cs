namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_tahsilat_odeme_detay : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        
        private int idField;
        
        private int tahsilat_odeme_idField;
        
        private int islem_idField;
        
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
        public int tahsilat_odeme_id {
            get {
                return this.tahsilat_odeme_idField;
            }
            set {
                this.tahsilat_odeme_idField = value;
                RaisePropertyChanged("tahsilat_odeme_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id {
            get {
                return this.islem_idField;
            }
            set {
                this.islem_idField = value;
                RaisePropertyChanged("islem_id");
            }
        }

        public partial class ColumnNames
        {

            public const string id = "id";

            public const string tahsilat_odeme_id = "tahsilat_odeme_id";

            public const string islem_id = "islem_id";
        }
    }
}
