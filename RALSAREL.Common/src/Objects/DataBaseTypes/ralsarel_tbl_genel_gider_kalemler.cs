using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_genel_gider_kalemler : DataBaseTypes
    {
        private int idField;

        private string kalem_adiField;

        private string muhasebe_koduField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                    this.RaisePropertyChanged("id");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string kalem_adi
        {
            get
            {
                return this.kalem_adiField;
            }
            set
            {
                this.kalem_adiField = value;
                    this.RaisePropertyChanged("kalem_adi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string muhasebe_kodu
        {
            get
            {
                return this.muhasebe_koduField;
            }
            set
            {
                this.muhasebe_koduField = value;
                    this.RaisePropertyChanged("muhasebe_kodu");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string kalem_adi = "kalem_adi";
            public const string muhasebe_kodu = "muhasebe_kodu";
        }
    }
}
