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
    public class ralsarel_tbl_medula_recete_bilgi : DataBaseTypes
    {
        private int idField;

        private string recete_noField;

        private int urun_idField;

        private int yazilan_adetField;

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
        public string recete_no
        {
            get
            {
                return this.recete_noField;
            }
            set
            {
                this.recete_noField = value;
                    this.RaisePropertyChanged("recete_no");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                    this.RaisePropertyChanged("urun_id");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int yazilan_adet
        {
            get
            {
                return this.yazilan_adetField;
            }
            set
            {
                this.yazilan_adetField = value;
                    this.RaisePropertyChanged("yazilan_adet");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string recete_no = "recete_no";
            public const string urun_id = "urun_id";
            public const string yazilan_adet = "yazilan_adet";
        }
    }
}
