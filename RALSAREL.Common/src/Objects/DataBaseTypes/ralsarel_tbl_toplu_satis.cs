#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    

    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_toplu_satis : DataBaseTypes
    {


        private int idField;

        private System.DateTime islem_tarihiField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string islem_tarihi = "islem_tarihi";
        }
    }
}

#pragma warning restore 1591
