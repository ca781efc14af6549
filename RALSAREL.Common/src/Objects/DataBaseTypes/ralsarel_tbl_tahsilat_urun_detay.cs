using System;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_tahsilat_urun_detay : DataBaseTypes
        {

        private int idField;

        private int tahsilat_odeme_idField;

        private decimal kdvField;

        private decimal tutarField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                    this.RaisePropertyChanged("id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tahsilat_odeme_id {
            get {
                return this.tahsilat_odeme_idField;
            }
            set {
                this.tahsilat_odeme_idField = value;
                    this.RaisePropertyChanged("tahsilat_odeme_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv {
            get {
                return this.kdvField;
            }
            set {
                this.kdvField = value;
                    this.RaisePropertyChanged("kdv");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                    this.RaisePropertyChanged("tutar");
            }
        }

        public class ColumnNames {

            public const string id = "id";

            public const string tahsilat_odeme_id = "tahsilat_odeme_id";

            public const string kdv = "kdv";

            public const string tutar = "tutar";
        }
    }
}
