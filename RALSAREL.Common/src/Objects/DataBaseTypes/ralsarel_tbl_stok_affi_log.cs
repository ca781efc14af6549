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
    public class ralsarel_tbl_stok_affi_log : DataBaseTypes
    {
        private int idField;

        private System.DateTime islem_tarihiField;

        private string global_ticaret_numarasiField;

        private System.DateTime miadField;

        private string parti_numarasiField;

        private string seri_numarasiField;

        private int bildirim_tipiField;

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

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi
        {
            get
            {
                return this.global_ticaret_numarasiField;
            }
            set
            {
                this.global_ticaret_numarasiField = value;
                    this.RaisePropertyChanged("global_ticaret_numarasi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public System.DateTime miad
        {
            get
            {
                return this.miadField;
            }
            set
            {
                this.miadField = value;
                    this.RaisePropertyChanged("miad");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string parti_numarasi
        {
            get
            {
                return this.parti_numarasiField;
            }
            set
            {
                this.parti_numarasiField = value;
                    this.RaisePropertyChanged("parti_numarasi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string seri_numarasi
        {
            get
            {
                return this.seri_numarasiField;
            }
            set
            {
                this.seri_numarasiField = value;
                    this.RaisePropertyChanged("seri_numarasi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int bildirim_tipi
        {
            get
            {
                return this.bildirim_tipiField;
            }
            set
            {
                this.bildirim_tipiField = value;
                    this.RaisePropertyChanged("bildirim_tipi");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string islem_tarihi = "islem_tarihi";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string bildirim_tipi = "bildirim_tipi";
        }
    }
}
