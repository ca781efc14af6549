namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_ilac_kullanim_zamani : DataBaseTypes
    {
        private int idField;
        private string kullanim_zamaniField;
        private bool guncellenebilir_miField;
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
        public string kullanim_zamani
        {
            get
            {
                return this.kullanim_zamaniField;
            }
            set
            {
                this.kullanim_zamaniField = value;
                RaisePropertyChanged("kullanim_zamani");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool guncellenebilir_mi
        {
            get
            {
                return this.guncellenebilir_miField;
            }
            set
            {
                this.guncellenebilir_miField = value;
                RaisePropertyChanged("guncellenebilir_mi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string kullanim_zamani = "kullanim_zamani";
            public const string guncellenebilir_mi = "guncellenebilir_mi";

        }
    }
}
