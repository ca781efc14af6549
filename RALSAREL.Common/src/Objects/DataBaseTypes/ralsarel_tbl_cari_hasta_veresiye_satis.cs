using System;
using System.Web;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_cari_hasta_veresiye_satis : DataBaseTypes
    {

        private int satis_fatura_idField;

        private int hasta_idField;

        private System.DateTime islem_tarihiField;

        private System.DateTime vade_tarihiField;

        private decimal kalan_borcField;

        private decimal toplam_borcField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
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
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi
        {
            get
            {
                return this.vade_tarihiField;
            }
            set
            {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalan_borc
        {
            get
            {
                return this.kalan_borcField;
            }
            set
            {
                this.kalan_borcField = value;
                RaisePropertyChanged("kalan_borc");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_borc
        {
            get
            {
                return this.toplam_borcField;
            }
            set
            {
                this.toplam_borcField = value;
                RaisePropertyChanged("toplam_borc");
            }
        }


        public class ColumnNames
        {
            public const string satis_fatura_id = "satis_fatura_id";
            public const string hasta_id = "hasta_id";
            public const string islem_tarihi = "islem_tarihi";
            public const string vade_tarihi = "vade_tarihi";
            public const string kalan_borc = "kalan_borc";
            public const string toplam_borc = "toplam_borc";
        }
    }
}
