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
    public class ralsarel_tbl_update_logs : DataBaseTypes
    {


        private int idField;

        private string update_versionField;

        private string log_headerField;

        private string log_desctriptionField;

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
        public string update_version
        {
            get
            {
                return this.update_versionField;
            }
            set
            {
                this.update_versionField = value;
                this.RaisePropertyChanged("update_version");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string log_header
        {
            get
            {
                return this.log_headerField;
            }
            set
            {
                this.log_headerField = value;
                this.RaisePropertyChanged("log_header");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string log_desctription
        {
            get
            {
                return this.log_desctriptionField;
            }
            set
            {
                this.log_desctriptionField = value;
                this.RaisePropertyChanged("log_desctription");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string update_version = "update_version";
            public const string log_header = "log_header";
            public const string log_desctription = "log_desctription";
        }

    }
}

#pragma warning restore 1591
