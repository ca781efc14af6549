namespace RALSAREL.Common.Objects.DataBaseTypes
{
    #pragma warning disable 1591
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_silinen_emanetler : DataBaseTypes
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
        public int hasta_id
        {
            get
            {
                return hasta_idField;
            }
            set
            {
                hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }
        private int hasta_idField;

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
        public System.DateTime emanet_tarihi
        {
            get
            {
                return emanet_tarihiField;
            }
            set
            {
                emanet_tarihiField = value;
                RaisePropertyChanged("emanet_tarihi");
            }
        }
        private System.DateTime emanet_tarihiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi
        {
            get
            {
                return islem_tarihiField;
            }
            set
            {
                islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }
        private System.DateTime islem_tarihiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id
        {
            get
            {
                return qr_code_idField;
            }
            set
            {
                qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
            }
        }
        private int qr_code_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_satis_fiyati
        {
            get
            {
                return gecerli_satis_fiyatiField;
            }
            set
            {
                gecerli_satis_fiyatiField = value;
                RaisePropertyChanged("gecerli_satis_fiyati");
            }
        }
        private decimal gecerli_satis_fiyatiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return islem_tipiField;
            }
            set
            {
                islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        private int islem_tipiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_id
        {
            get
            {
                return emanet_idField;
            }
            set
            {
                emanet_idField = value;
                RaisePropertyChanged("emanet_id");
            }
        }
        private int emanet_idField;

        public class ColumnNames
        {
            public const string id = "id";
            public const string hasta_id = "hasta_id";
            public const string urun_id = "urun_id";
            public const string emanet_tarihi = "emanet_tarihi";
            public const string islem_tarihi = "islem_tarihi";
            public const string qr_code_id = "qr_code_id";
            public const string gecerli_satis_fiyati = "gecerli_satis_fiyati";
            public const string islem_tipi = "islem_tipi";
            public const string emanet_id = "emanet_id";
        }
    }
}
#pragma warning restore 1591
