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
    public class ralsarel_view_belge_bilgileri : DataBaseTypes
        {

        private int islem_idField;

        private int islem_tipiField;

        private System.DateTime belge_tarihiField;

        private string belge_tipiField;

        private int belge_tipi_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id {
            get {
                return this.islem_idField;
            }
            set {
                this.islem_idField = value;
                    this.RaisePropertyChanged("islem_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                    this.RaisePropertyChanged("islem_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime belge_tarihi {
            get {
                return this.belge_tarihiField;
            }
            set {
                this.belge_tarihiField = value;
                    this.RaisePropertyChanged("belge_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string belge_tipi {
            get {
                return this.belge_tipiField;
            }
            set {
                this.belge_tipiField = value;
                    this.RaisePropertyChanged("belge_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int belge_tipi_id {
            get {
                return this.belge_tipi_idField;
            }
            set {
                this.belge_tipi_idField = value;
                    this.RaisePropertyChanged("belge_tipi_id");
            }
        }

        public class ColumnNames {

            public const string islem_id = "islem_id";

            public const string islem_tipi = "islem_tipi";

            public const string belge_tarihi = "belge_tarihi";

            public const string belge_tipi = "belge_tipi";

            public const string belge_tipi_id = "belge_tipi_id";
        }
    }
}
