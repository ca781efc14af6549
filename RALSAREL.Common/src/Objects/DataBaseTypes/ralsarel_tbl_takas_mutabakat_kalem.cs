namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_takas_mutabakat_kalem : DataBaseTypes
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
                RaisePropertyChanged("id");
            }
        }
        private int idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_id
        {
            get
            {
                return mutabakat_idField;
            }
            set
            {
                mutabakat_idField = value;
                RaisePropertyChanged("mutabakat_id");
            }
        }
        private int mutabakat_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_qr_code_id
        {
            get
            {
                return takas_qr_code_idField;
            }
            set
            {
                takas_qr_code_idField = value;
                RaisePropertyChanged("takas_qr_code_id");
            }
        }
        private int takas_qr_code_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return urun_idField;
            }
            set
            {
                urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        private int urun_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_tipi
        {
            get
            {
                return takas_tipiField;
            }
            set
            {
                takas_tipiField = value;
                RaisePropertyChanged("takas_tipi");
            }
        }
        private int takas_tipiField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string mutabakat_id = "mutabakat_id";
            public const string takas_qr_code_id = "takas_qr_code_id";
            public const string urun_id = "urun_id";
            public const string takas_tipi = "takas_tipi";
        }
    }
}
#pragma warning restore 1591
