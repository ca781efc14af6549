namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tmp_satis_performans : DataBaseTypes
    {
        
        private int kullanici_idField;
        
        private string kullanici_adiField;
        
        private int toplam_satis_adetField;
        
        private int manuel_receteli_satis_adetField;
        
        private int medula_receteli_satis_adetField;
        
        private int perakende_satis_adetField;
        
        private decimal toplam_satis_tutarField;

        private decimal toplam_satis_tutar_brutField;

        private decimal manuel_receteli_satis_tutarField;

        private decimal medula_receteli_satis_tutarField;

        private decimal perakende_satis_tutarField;

        private decimal toplam_emanet_tutarField;

        private decimal toplam_iskonto_tutarField;

        private decimal toplam_veresiye_tutarField;

        private decimal manuel_receteli_satis_tutar_brutField;

        private decimal medula_receteli_satis_tutar_brutField;

        private decimal perakende_satis_tutar_brutField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id
        {
            get
            {
                return this.kullanici_idField;
            }
            set
            {
                this.kullanici_idField = value;
                this.RaisePropertyChanged("kullanici_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi
        {
            get
            {
                return this.kullanici_adiField;
            }
            set
            {
                this.kullanici_adiField = value;
                this.RaisePropertyChanged("kullanici_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toplam_satis_adet
        {
            get
            {
                return this.toplam_satis_adetField;
            }
            set
            {
                this.toplam_satis_adetField = value;
                this.RaisePropertyChanged("toplam_satis_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int manuel_receteli_satis_adet
        {
            get
            {
                return this.manuel_receteli_satis_adetField;
            }
            set
            {
                this.manuel_receteli_satis_adetField = value;
                this.RaisePropertyChanged("manuel_receteli_satis_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int medula_receteli_satis_adet
        {
            get
            {
                return this.medula_receteli_satis_adetField;
            }
            set
            {
                this.medula_receteli_satis_adetField = value;
                this.RaisePropertyChanged("medula_receteli_satis_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int perakende_satis_adet
        {
            get
            {
                return this.perakende_satis_adetField;
            }
            set
            {
                this.perakende_satis_adetField = value;
                this.RaisePropertyChanged("perakende_satis_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_satis_tutar
        {
            get
            {
                return this.toplam_satis_tutarField;
            }
            set
            {
                this.toplam_satis_tutarField = value;
                this.RaisePropertyChanged("toplam_satis_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_satis_tutar_brut
        {
            get
            {
                return this.toplam_satis_tutar_brutField;
            }
            set
            {
                this.toplam_satis_tutar_brutField = value;
                this.RaisePropertyChanged("toplam_satis_tutar_brut");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal manuel_receteli_satis_tutar
        {
            get
            {
                return this.manuel_receteli_satis_tutarField;
            }
            set
            {
                this.manuel_receteli_satis_tutarField = value;
                this.RaisePropertyChanged("manuel_receteli_satis_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_receteli_satis_tutar
        {
            get
            {
                return this.medula_receteli_satis_tutarField;
            }
            set
            {
                this.medula_receteli_satis_tutarField = value;
                this.RaisePropertyChanged("medula_receteli_satis_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_satis_tutar
        {
            get
            {
                return this.perakende_satis_tutarField;
            }
            set
            {
                this.perakende_satis_tutarField = value;
                this.RaisePropertyChanged("perakende_satis_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_emanet_tutar
        {
            get
            {
                return this.toplam_emanet_tutarField;
            }
            set
            {
                this.toplam_emanet_tutarField = value;
                this.RaisePropertyChanged("toplam_emanet_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_tutar
        {
            get
            {
                return this.toplam_iskonto_tutarField;
            }
            set
            {
                this.toplam_iskonto_tutarField = value;
                this.RaisePropertyChanged("toplam_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_veresiye_tutar
        {
            get
            {
                return this.toplam_veresiye_tutarField;
            }
            set
            {
                this.toplam_veresiye_tutarField = value;
                this.RaisePropertyChanged("toplam_veresiye_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal manuel_receteli_satis_tutar_brut
        {
            get
            {
                return this.manuel_receteli_satis_tutar_brutField;
            }
            set
            {
                this.manuel_receteli_satis_tutar_brutField = value;
                this.RaisePropertyChanged("manuel_receteli_satis_tutar_brut");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_receteli_satis_tutar_brut
        {
            get
            {
                return this.medula_receteli_satis_tutar_brutField;
            }
            set
            {
                this.medula_receteli_satis_tutar_brutField = value;
                this.RaisePropertyChanged("medula_receteli_satis_tutar_brut");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal perakende_satis_tutar_brut
        {
            get
            {
                return this.perakende_satis_tutar_brutField;
            }
            set
            {
                this.perakende_satis_tutar_brutField = value;
                this.RaisePropertyChanged("perakende_satis_tutar_brut");
            }
        }

        public class ColumnNames
        {
            public const string kullanici_id = "kullanici_id";
            public const string kullanici_adi = "kullanici_adi";
            public const string toplam_satis_adet = "toplam_satis_adet";
            public const string manuel_receteli_satis_adet = "manuel_receteli_satis_adet";
            public const string medula_receteli_satis_adet = "medula_receteli_satis_adet";
            public const string perakende_satis_adet = "perakende_satis_adet";
            public const string toplam_satis_tutar = "toplam_satis_tutar";
            public const string toplam_satis_tutar_brut = "toplam_satis_tutar_brut";
            public const string manuel_receteli_satis_tutar = "manuel_receteli_satis_tutar";
            public const string medula_receteli_satis_tutar = "medula_receteli_satis_tutar";
            public const string perakende_satis_tutar = "perakende_satis_tutar";
            public const string toplam_emanet_tutar = "toplam_emanet_tutar";
            public const string toplam_iskonto_tutar = "toplam_iskonto_tutar";
            public const string toplam_veresiye_tutar = "toplam_veresiye_tutar";
            public const string manuel_receteli_satis_tutar_brut = "manuel_receteli_satis_tutar_brut";
            public const string medula_receteli_satis_tutar_brut = "medula_receteli_satis_tutar_brut";
            public const string perakende_satis_tutar_brut = "perakende_satis_tutar_brut";
        }
    }
}
