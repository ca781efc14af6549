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
    public class ralsarel_tbl_medula_karekod_bilgi : DataBaseTypes
    {
        private int idField;

        private int urun_idField;

        private string global_ticaret_numarasiField;

        private System.DateTime miadField;

        private string parti_numarasiField;

        private string seri_numarasiField;

        private string recete_numarasiField;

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
        public int urun_id
        {
            get
            {
                return urun_idField;
            }

            set
            {
                urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi
        {
            get
            {
                return global_ticaret_numarasiField;
            }

            set
            {
                global_ticaret_numarasiField = value;
                RaisePropertyChanged("global_ticaret_numarasi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad
        {
            get
            {
                return miadField;
            }

            set
            {
                miadField = value;
                RaisePropertyChanged("miad");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi
        {
            get
            {
                return parti_numarasiField;
            }

            set
            {
                parti_numarasiField = value;
                RaisePropertyChanged("parti_numarasi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi
        {
            get
            {
                return seri_numarasiField;
            }

            set
            {
                seri_numarasiField = value;
                RaisePropertyChanged("seri_numarasi");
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

        public class ColumnNames
        {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string recete_numarasi = "recete_numarasi";
        }
    }
}
