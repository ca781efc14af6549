using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_farmainbox_bildirim : DataBaseTypes
    {
        private int idField;

        private string recete_numarasiField;

        private int satis_fatura_idField;

        private bool bildirim_basariliField;

        private System.DateTime bildirim_tarihiField;

        private decimal bildirim_tutarField;

        private int bildirim_idField;

        private int bildirim_tipiField;

        private string recete_bilgisiField;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return idField;
            }

            set
            {
                idField = value;
                RaisePropertyChanged("id");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_numarasi
        {
            get
            {
                return recete_numarasiField;
            }

            set
            {
                recete_numarasiField = value;
                RaisePropertyChanged("recete_numarasi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return satis_fatura_idField;
            }

            set
            {
                satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool bildirim_basarili
        {
            get
            {
                return bildirim_basariliField;
            }

            set
            {
                bildirim_basariliField = value;
                RaisePropertyChanged("bildirim_basarili");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bildirim_tarihi
        {
            get
            {
                return bildirim_tarihiField;
            }

            set
            {
                bildirim_tarihiField = value;
                RaisePropertyChanged("bildirim_tarihi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal bildirim_tutar
        {
            get
            {
                return bildirim_tutarField;
            }

            set
            {
                bildirim_tutarField = value;
                RaisePropertyChanged("bildirim_tutar");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bildirim_id
        {
            get
            {
                return bildirim_idField;
            }

            set
            {
                bildirim_idField = value;
                RaisePropertyChanged("bildirim_id");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bildirim_tipi
        {
            get
            {
                return bildirim_tipiField;
            }

            set
            {
                bildirim_tipiField = value;
                RaisePropertyChanged("bildirim_tipi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_bilgisi
        {
            get
            {
                return recete_bilgisiField;
            }

            set
            {
                recete_bilgisiField = value;
                RaisePropertyChanged("recete_bilgisi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string recete_numarasi = "recete_numarasi";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string bildirim_basarili = "bildirim_basarili";
            public const string bildirim_tarihi = "bildirim_tarihi";
            public const string bildirim_tutar = "bildirim_tutar";
            public const string bildirim_id = "bildirim_id";
            public const string bildirim_tipi = "bildirim_tipi";
            public const string recete_bilgisi = "recete_bilgisi";
        }
    }
}
