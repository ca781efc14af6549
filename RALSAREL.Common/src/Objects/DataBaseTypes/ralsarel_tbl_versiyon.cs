namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_versiyon : DataBaseTypes
    {
        private short idField;

        private string versiyon_numarasiField;

        private System.DateTime versiyon_tarihField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short id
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string versiyon_numarasi
        {
            get
            {
                return this.versiyon_numarasiField;
            }
            set
            {
                this.versiyon_numarasiField = value;
                RaisePropertyChanged("versiyon_numarasi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime versiyon_tarih
        {
            get
            {
                return this.versiyon_tarihField;
            }
            set
            {
                this.versiyon_tarihField = value;
                RaisePropertyChanged("versiyon_tarih");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string versiyon_numarasi = "versiyon_numarasi";
            public const string versiyon_tarih = "versiyon_tarih";
        }
    }
}
