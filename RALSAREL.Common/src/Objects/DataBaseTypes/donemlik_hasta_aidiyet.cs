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
    public class donemlik_hasta_aidiyet: DataBaseTypes
    {
        private string tcknField;
        private string hasta_adiField;
        private int hasta_idField;
        private long toplam_gelisField;
        private long donemsel_gelisField;
        private long donem_oncesi_gelis_adetField;
        private double ortalama_gelis_sikligiField;
        private long perakende_satis_sayisiField;
        private long recetelis_satis_sayisiField;
        private decimal ortalama_ciroField;
        private decimal ortalama_perakende_alisveris_tutariField;
        private decimal ortalama_receteli_alisveris_tutariField;
        private decimal toplam_karlilikField;
        private decimal satis_basina_ortalama_karlilikField;
        private decimal perakende_satis_ortalama_karlilikField;
        private decimal receteli_satis_ortalama_karlilikField;
        private decimal toplam_alisveris_tutariField;
        private decimal toplam_perakende_alisveris_tutariField;
        private decimal toplam_receteli_alisveris_tutariField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get { return this.tcknField; }
            set
            {
                this.tcknField = value;
                this.RaisePropertyChanged("tckn");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get { return this.hasta_adiField; }
            set
            {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get { return this.hasta_idField; }
            set
            {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long toplam_gelis
        {
            get { return this.toplam_gelisField; }
            set
            {
                this.toplam_gelisField = value;
                this.RaisePropertyChanged("toplam_gelis");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long donemsel_gelis
        {
            get { return this.donemsel_gelisField; }
            set
            {
                this.donemsel_gelisField = value;
                this.RaisePropertyChanged("donemsel_gelis");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long donem_oncesi_gelis_adet
        {
            get { return this.donem_oncesi_gelis_adetField; }
            set
            {
                this.donem_oncesi_gelis_adetField = value;
                this.RaisePropertyChanged("donem_oncesi_gelis_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double ortalama_gelis_sikligi
        {
            get { return this.ortalama_gelis_sikligiField; }
            set
            {
                this.ortalama_gelis_sikligiField = value;
                this.RaisePropertyChanged("ortalama_gelis_sikligi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long perakende_satis_sayisi
        {
            get { return this.perakende_satis_sayisiField; }
            set
            {
                this.perakende_satis_sayisiField = value;
                this.RaisePropertyChanged("perakende_satis_sayisi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long recetelis_satis_sayisi
        {
            get { return this.recetelis_satis_sayisiField; }
            set
            {
                this.recetelis_satis_sayisiField = value;
                this.RaisePropertyChanged("recetelis_satis_sayisi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ortalama_ciro
        {
            get { return this.ortalama_ciroField; }
            set
            {
                this.ortalama_ciroField = value;
                this.RaisePropertyChanged("ortalama_ciro");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ortalama_perakende_alisveris_tutari
        {
            get { return this.ortalama_perakende_alisveris_tutariField; }
            set
            {
                this.ortalama_perakende_alisveris_tutariField = value;
                this.RaisePropertyChanged("ortalama_perakende_alisveris_tutari");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ortalama_receteli_alisveris_tutari
        {
            get { return this.ortalama_receteli_alisveris_tutariField; }
            set
            {
                this.ortalama_receteli_alisveris_tutariField = value;
                this.RaisePropertyChanged("ortalama_receteli_alisveris_tutari");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_karlilik
        {
            get { return this.toplam_karlilikField; }
            set
            {
                this.toplam_karlilikField = value;
                this.RaisePropertyChanged("toplam_karlilik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_basina_ortalama_karlilik
        {
            get { return this.satis_basina_ortalama_karlilikField; }
            set
            {
                this.satis_basina_ortalama_karlilikField = value;
                this.RaisePropertyChanged("satis_basina_ortalama_karlilik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_satis_ortalama_karlilik
        {
            get { return this.perakende_satis_ortalama_karlilikField; }
            set
            {
                this.perakende_satis_ortalama_karlilikField = value;
                this.RaisePropertyChanged("perakende_satis_ortalama_karlilik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_satis_ortalama_karlilik
        {
            get { return this.receteli_satis_ortalama_karlilikField; }
            set
            {
                this.receteli_satis_ortalama_karlilikField = value;
                this.RaisePropertyChanged("receteli_satis_ortalama_karlilik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_alisveris_tutari
        {
            get { return this.toplam_alisveris_tutariField; }
            set
            {
                this.toplam_alisveris_tutariField = value;
                this.RaisePropertyChanged("toplam_alisveris_tutari");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_perakende_alisveris_tutari
        {
            get { return this.toplam_perakende_alisveris_tutariField; }
            set
            {
                this.toplam_perakende_alisveris_tutariField = value;
                this.RaisePropertyChanged("toplam_perakende_alisveris_tutari");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_receteli_alisveris_tutari
        {
            get { return this.toplam_receteli_alisveris_tutariField; }
            set
            {
                this.toplam_receteli_alisveris_tutariField = value;
                this.RaisePropertyChanged("toplam_receteli_alisveris_tutari");
            }
        }

        public class ColumnNames
        {
            public const string tckn = "tckn";
            public const string hasta_adi = "hasta_adi";
            public const string hasta_id = "hasta_id";
            public const string toplam_gelis = "toplam_gelis";
            public const string donemsel_gelis = "donemsel_gelis";
            public const string donem_oncesi_gelis_adet = "donem_oncesi_gelis_adet";
            public const string ortalama_gelis_sikligi = "ortalama_gelis_sikligi";
            public const string perakende_satis_sayisi = "perakende_satis_sayisi";
            public const string recetelis_satis_sayisi = "recetelis_satis_sayisi";
            public const string ortalama_ciro = "ortalama_ciro";
            public const string ortalama_perakende_alisveris_tutari = "ortalama_perakende_alisveris_tutari";
            public const string ortalama_receteli_alisveris_tutari = "ortalama_receteli_alisveris_tutari";
            public const string toplam_karlilik = "toplam_karlilik";
            public const string satis_basina_ortalama_karlilik = "satis_basina_ortalama_karlilik";
            public const string perakende_satis_ortalama_karlilik = "perakende_satis_ortalama_karlilik";
            public const string receteli_satis_ortalama_karlilik = "receteli_satis_ortalama_karlilik";
            public const string toplam_alisveris_tutari = "toplam_alisveris_tutari";
            public const string toplam_perakende_alisveris_tutari = "toplam_perakende_alisveris_tutari";
            public const string toplam_receteli_alisveris_tutari = "toplam_receteli_alisveris_tutari";
        }
    }
}
