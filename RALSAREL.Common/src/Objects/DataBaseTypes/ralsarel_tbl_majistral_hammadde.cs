namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_majistral_hammadde : DataBaseTypes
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
        public int majistral_bilgi_id
        {
            get
            {
                return majistral_bilgi_idField;
            }
            set
            {
                majistral_bilgi_idField = value;
                RaisePropertyChanged("majistral_bilgi_id");
            }
        }
        private int majistral_bilgi_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hammadde_adi
        {
            get
            {
                return hammadde_adiField;
            }
            set
            {
                hammadde_adiField = value;
                RaisePropertyChanged("hammadde_adi");
            }
        }
        private string hammadde_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double miktari
        {
            get
            {
                return miktariField;
            }
            set
            {
                miktariField = value;
                RaisePropertyChanged("miktari");
            }
        }
        private double miktariField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string birim
        {
            get
            {
                return birimField;
            }
            set
            {
                birimField = value;
                RaisePropertyChanged("birim");
            }
        }
        private string birimField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string majistral_bilgi_id = "majistral_bilgi_id";
            public const string hammadde_adi = "hammadde_adi";
            public const string miktari = "miktari";
            public const string birim = "birim";
        }
    }
}
#pragma warning restore 1591
