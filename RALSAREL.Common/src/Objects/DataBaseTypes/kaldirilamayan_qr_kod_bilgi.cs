using System;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public class kaldirilamayan_qr_kod_bilgi: DataBaseTypes
    {
        private int idField;
        private int satis_fatura_kalem_idField;
        private string global_ticaret_numarasiField;
        private DateTime miadField;
        private string parti_numarasiField;
        private string seri_numarasiField;
        private int karekod_durumField;
        private int alis_fatura_kalem_idField;
        private string alis_fatura_noField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get { return this.idField; }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_kalem_id
        {
            get { return this.satis_fatura_kalem_idField; }
            set
            {
                this.satis_fatura_kalem_idField = value;
                this.RaisePropertyChanged("satis_fatura_kalem_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi
        {
            get { return this.global_ticaret_numarasiField; }
            set
            {
                this.global_ticaret_numarasiField = value;
                this.RaisePropertyChanged("global_ticaret_numarasi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateTime miad
        {
            get { return this.miadField; }
            set
            {
                this.miadField = value;
                this.RaisePropertyChanged("miad");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi
        {
            get { return this.parti_numarasiField; }
            set
            {
                this.parti_numarasiField = value;
                this.RaisePropertyChanged("parti_numarasi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi
        {
            get { return this.seri_numarasiField; }
            set
            {
                this.seri_numarasiField = value;
                this.RaisePropertyChanged("seri_numarasi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int karekod_durum
        {
            get { return this.karekod_durumField; }
            set
            {
                this.karekod_durumField = value;
                this.RaisePropertyChanged("karekod_durum");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alis_fatura_kalem_id
        {
            get { return this.alis_fatura_kalem_idField; }
            set
            {
                this.alis_fatura_kalem_idField = value;
                this.RaisePropertyChanged("alis_fatura_kalem_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alis_fatura_no
        {
            get { return this.alis_fatura_noField; }
            set
            {
                this.alis_fatura_noField = value;
                this.RaisePropertyChanged("alis_fatura_no");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_fatura_kalem_id = "satis_fatura_kalem_id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string karekod_durum = "karekod_durum";
            public const string alis_fatura_kalem_id = "alis_fatura_kalem_id";
            public const string alis_fatura_no = "alis_fatura_no";
        }
    }
}
