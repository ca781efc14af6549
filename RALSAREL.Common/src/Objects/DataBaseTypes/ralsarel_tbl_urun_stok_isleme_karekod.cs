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
    public class ralsarel_tbl_urun_stok_isleme_karekod : DataBaseTypes
    {
        private int idField;

        private int stok_isleme_idField;

        private int qr_kod_idField;

        private string global_ticaret_numarasiField;

        private System.DateTime miadField;

        private string parti_numarasiField;

        private string seri_numarasiField;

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
        public int stok_isleme_id
        {
            get
            {
                return this.stok_isleme_idField;
            }
            set
            {
                this.stok_isleme_idField = value;
                    this.RaisePropertyChanged("stok_isleme_id");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int qr_kod_id
        {
            get
            {
                return this.qr_kod_idField;
            }
            set
            {
                this.qr_kod_idField = value;
                    this.RaisePropertyChanged("qr_kod_id");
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
        public class ColumnNames
        {
            public const string id = "id";
            public const string stok_isleme_id = "stok_isleme_id";
            public const string qr_kod_id = "qr_kod_id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
        }
    }
}
