namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_hasta_sms_grup : DataBaseTypes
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
        public string sms_grup_adi
        {
            get
            {
                return sms_grup_adiField;
            }
            set
            {
                sms_grup_adiField = value;
                RaisePropertyChanged("sms_grup_adi");
            }
        }
        private string sms_grup_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kayit_tarihi
        {
            get
            {
                return kayit_tarihiField;
            }
            set
            {
                kayit_tarihiField = value;
                RaisePropertyChanged("kayit_tarihi");
            }
        }
        private System.DateTime kayit_tarihiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id
        {
            get
            {
                return kullanici_idField;
            }
            set
            {
                kullanici_idField = value;
                RaisePropertyChanged("kullanici_id");
            }
        }
        private int kullanici_idField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string sms_grup_adi = "sms_grup_adi";
            public const string kayit_tarihi = "kayit_tarihi";
            public const string kullanici_id = "kullanici_id";
        }
    }
}
#pragma warning restore 1591
