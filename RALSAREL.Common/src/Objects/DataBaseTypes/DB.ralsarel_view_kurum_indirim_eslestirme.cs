namespace RALSAREL.Common.Objects.DataBaseTypes
{

    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute("ralsarel_view_kurum_indirim_eslestirme", Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_kurum_indirim_eslestirme : DataBaseTypes
    {

        private int idField;

        private int kurum_idField;

        private int indirim_grup_idField;

        private bool aktifField;

        private decimal raporlu_kurumsalField;

        private decimal raporlu_hkpField;

        private decimal normal_kurumsalField;

        private decimal normal_hkpField;

        private decimal ilac_beraberi_kurumsalField;

        private decimal ilac_beraberi_hkpField;

        private string indirim_grup_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_id
        {
            get
            {
                return this.kurum_idField;
            }
            set
            {
                this.kurum_idField = value;
                RaisePropertyChanged("kurum_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int indirim_grup_id
        {
            get
            {
                return this.indirim_grup_idField;
            }
            set
            {
                this.indirim_grup_idField = value;
                RaisePropertyChanged("indirim_grup_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif
        {
            get
            {
                return this.aktifField;
            }
            set
            {
                this.aktifField = value;
                RaisePropertyChanged("aktif");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal raporlu_kurumsal
        {
            get
            {
                return this.raporlu_kurumsalField;
            }
            set
            {
                this.raporlu_kurumsalField = value;
                RaisePropertyChanged("raporlu_kurumsal");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal raporlu_hkp
        {
            get
            {
                return this.raporlu_hkpField;
            }
            set
            {
                this.raporlu_hkpField = value;
                RaisePropertyChanged("raporlu_hkp");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal normal_kurumsal
        {
            get
            {
                return this.normal_kurumsalField;
            }
            set
            {
                this.normal_kurumsalField = value;
                RaisePropertyChanged("normal_kurumsal");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal normal_hkp
        {
            get
            {
                return this.normal_hkpField;
            }
            set
            {
                this.normal_hkpField = value;
                RaisePropertyChanged("normal_hkp");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_beraberi_kurumsal
        {
            get
            {
                return this.ilac_beraberi_kurumsalField;
            }
            set
            {
                this.ilac_beraberi_kurumsalField = value;
                RaisePropertyChanged("ilac_beraberi_kurumsal");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_beraberi_hkp
        {
            get
            {
                return this.ilac_beraberi_hkpField;
            }
            set
            {
                this.ilac_beraberi_hkpField = value;
                RaisePropertyChanged("ilac_beraberi_hkp");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indirim_grup_adi
        {
            get
            {
                return this.indirim_grup_adiField;
            }
            set
            {
                this.indirim_grup_adiField = value;
                RaisePropertyChanged("indirim_grup_adi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string kurum_id = "kurum_id";
            public const string indirim_grup_id = "indirim_grup_id";
            public const string aktif = "aktif";
            public const string raporlu_kurumsal = "raporlu_kurumsal";
            public const string raporlu_hkp = "raporlu_hkp";
            public const string normal_kurumsal = "normal_kurumsal";
            public const string normal_hkp = "normal_hkp";
            public const string ilac_beraberi_kurumsal = "ilac_beraberi_kurumsal";
            public const string ilac_beraberi_hkp = "ilac_beraberi_hkp";
            public const string indirim_grup_adi = "indirim_grup_adi";
        }
    }
}
