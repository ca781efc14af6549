using System;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_hasta_teshis_grup_eslestirme : DataBaseTypes
    {

        private int teshis_grup_idField;

        private int hasta_idField;

        private System.DateTime eklenme_tarihiField;

        private int idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int teshis_grup_id
        {
            get
            {
                return this.teshis_grup_idField;
            }
            set
            {
                this.teshis_grup_idField = value;
                RaisePropertyChanged("teshis_grup_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime eklenme_tarihi
        {
            get
            {
                return this.eklenme_tarihiField;
            }
            set
            {
                this.eklenme_tarihiField = value;
                RaisePropertyChanged("eklenme_tarihi");
            }
        }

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

        public class ColumnNames
        {
            public const string teshis_grup_id = "teshis_grup_id";

            public const string hasta_id = "hasta_id";

            public const string eklenme_tarihi = "eklenme_tarihi";

            public const string id = "id";
        }
    }
}
