namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class typ_sepet_urun_bilgi : DataBaseTypes
    {

        private int ilac_bitecek_hastaField;

        private int ilac_bitecek_kutuField;

        private int max_envanter_stokField;

        private decimal son2_alim_depocu_fiyatField;

        private int son2_alim_ortalama_baremField;

        private int esdeger_stokField;

        public class ColumnNames
        {
            public const string ilac_bitecek_hasta = "ilac_bitecek_hasta";
            public const string ilac_bitecek_kutu = "ilac_bitecek_kutu";
            public const string max_envanter_stok = "max_envanter_stok";
            public const string son2_alim_depocu_fiyat = "son2_alim_depocu_fiyat";
            public const string son2_alim_ortalama_barem = "son2_alim_ortalama_barem";
            public const string esdeger_stok = "esdeger_stok";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_bitecek_hasta
        {
            get
            {
                return this.ilac_bitecek_hastaField;
            }
            set
            {
                this.ilac_bitecek_hastaField = value;
                RaisePropertyChanged("ilac_bitecek_hasta");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_bitecek_kutu
        {
            get
            {
                return this.ilac_bitecek_kutuField;
            }
            set
            {
                this.ilac_bitecek_kutuField = value;
                RaisePropertyChanged("ilac_bitecek_kutu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int max_envanter_stok
        {
            get
            {
                return this.max_envanter_stokField;
            }
            set
            {
                this.max_envanter_stokField = value;
                RaisePropertyChanged("max_envanter_stok");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son2_alim_depocu_fiyat
        {
            get
            {
                return this.son2_alim_depocu_fiyatField;
            }
            set
            {
                this.son2_alim_depocu_fiyatField = value;
                RaisePropertyChanged("son2_alim_depocu_fiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int son2_alim_ortalama_barem
        {
            get
            {
                return this.son2_alim_ortalama_baremField;
            }
            set
            {
                this.son2_alim_ortalama_baremField = value;
                RaisePropertyChanged("son2_alim_ortalama_barem");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int esdeger_stok
        {
            get
            {
                return this.esdeger_stokField;
            }
            set
            {
                this.esdeger_stokField = value;
                RaisePropertyChanged("esdeger_stok");
            }
        }
    }
}
