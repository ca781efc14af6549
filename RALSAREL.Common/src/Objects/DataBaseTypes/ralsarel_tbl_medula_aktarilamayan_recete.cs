namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_medula_aktarilamayan_recete : DataBaseTypes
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
        public int user_id
        {
            get
            {
                return user_idField;
            }
            set
            {
                user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }
        private int user_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no
        {
            get
            {
                return recete_noField;
            }
            set
            {
                recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }
        private string recete_noField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tekrar_sayisi
        {
            get
            {
                return tekrar_sayisiField;
            }
            set
            {
                tekrar_sayisiField = value;
                RaisePropertyChanged("tekrar_sayisi");
            }
        }
        private int tekrar_sayisiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ignored
        {
            get
            {
                return ignoredField;
            }
            set
            {
                ignoredField = value;
                RaisePropertyChanged("ignored");
            }
        }
        private bool ignoredField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime aktarim_deneme_tarihi
        {
            get
            {
                return aktarim_deneme_tarihiField;
            }
            set
            {
                aktarim_deneme_tarihiField = value;
                RaisePropertyChanged("aktarim_deneme_tarihi");
            }
        }
        private System.DateTime aktarim_deneme_tarihiField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string user_id = "user_id";
            public const string recete_no = "recete_no";
            public const string tekrar_sayisi = "tekrar_sayisi";
            public const string ignored = "ignored";
            public const string aktarim_deneme_tarihi = "aktarim_deneme_tarihi";
        }
    }
}
#pragma warning restore 1591
