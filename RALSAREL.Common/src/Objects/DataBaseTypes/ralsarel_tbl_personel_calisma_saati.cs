namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_personel_calisma_saati : DataBaseTypes
    {
        
        private int idField;
        
        private int gunField;
        
        private System.DateTime baslangic_saatiField;
        
        private System.DateTime bitis_saatiField;
        
        private System.DateTime guncelleme_tarihField;
        
        private bool aktifField;

        public class ColumnNames
        {
            public const string id = "id";

            public const string gun = "gun";

            public const string baslangic_saati = "baslangic_saati";

            public const string bitis_saati = "bitis_saati";

            public const string guncelleme_tarih = "guncelleme_tarih";

            public const string aktif = "aktif";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gun
        {
            get
            {
                return this.gunField;
            }
            set
            {
                this.gunField = value;

                this.RaisePropertyChanged("gun");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime baslangic_saati
        {
            get
            {
                return this.baslangic_saatiField;
            }
            set
            {
                this.baslangic_saatiField = value;

                this.RaisePropertyChanged("baslangic_saati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bitis_saati
        {
            get
            {
                return this.bitis_saatiField;
            }
            set
            {
                this.bitis_saatiField = value;

                this.RaisePropertyChanged("bitis_saati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime guncelleme_tarih
        {
            get
            {
                return this.guncelleme_tarihField;
            }
            set
            {
                this.guncelleme_tarihField = value;

                this.RaisePropertyChanged("guncelleme_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif
        {
            get
            {
                return this.aktifField;
            }
            set
            {
                this.aktifField = value;

                this.RaisePropertyChanged("aktif");
            }
        }
    }
}
