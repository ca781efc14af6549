namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_qr_kod_giris_bilgisi : DataBaseTypes
    {
        private int idField;
        private System.DateTime miadField;
        private System.DateTime tarihField;
        private string cariField;
        private string islemField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad
        {
            get
            {
                return this.miadField;
            }
            set
            {
                this.miadField = value;
                RaisePropertyChanged("miad");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih
        {
            get
            {
                return this.tarihField;
            }
            set
            {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari
        {
            get
            {
                return this.cariField;
            }
            set
            {
                this.cariField = value;
                RaisePropertyChanged("cari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem
        {
            get
            {
                return this.islemField;
            }
            set
            {
                this.islemField = value;
                RaisePropertyChanged("islem");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string miad = "miad";
            public const string tarih = "tarih";
            public const string cari = "cari";
            public const string islem = "islem";
        }
    }
}
