namespace RALSAREL.Common.Objects.DataBaseTypes {
    using Newtonsoft.Json;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_fatura : DataBaseTypes {
        
        private int fatura_idField;
        
        private short islem_tipiField;
        
        private short fatura_tipiField;
        
        private System.DateTime irsaliye_tarihField;
        
        private System.DateTime fatura_tarihField;
        
        private short cari_tipiField;
        
        private int cari_idField;
        
        private string irsaliye_noField;
        
        private string fatura_noField;
        
        private string aciklamaField;
        
        private decimal toplam_net_fiyatField;
        
        private decimal toplam_brut_fiyatField;
        
        private decimal depocu_fiyatiField;
        
        private bool kki_artisi_varField;
        
        private bool kki_dususu_varField;
        
        private bool fiyat_artisi_varField;
        
        private bool fiyat_dususu_varField;
        
        private bool kirmizi_recete_varField;
        
        private bool yesil_recete_varField;
        
        private decimal iskonto_oncesi_tutarField;
        
        private decimal toplam_fiyata_iskonto_oranField;
        
        private decimal toplam_fiyata_iskonto_tutarField;
        
        private string satici_glnField;
        
        private int urun_tipiField;
        
        private bool efatura_aktarimField;
        
        private bool alim_bildirimi_yapilmisField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                RaisePropertyChanged("fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short fatura_tipi {
            get {
                return this.fatura_tipiField;
            }
            set {
                this.fatura_tipiField = value;
                RaisePropertyChanged("fatura_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime irsaliye_tarih {
            get {
                return this.irsaliye_tarihField;
            }
            set {
                this.irsaliye_tarihField = value;
                RaisePropertyChanged("irsaliye_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarih {
            get {
                return this.fatura_tarihField;
            }
            set {
                this.fatura_tarihField = value;
                RaisePropertyChanged("fatura_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short cari_tipi {
            get {
                return this.cari_tipiField;
            }
            set {
                this.cari_tipiField = value;
                RaisePropertyChanged("cari_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string irsaliye_no {
            get {
                return this.irsaliye_noField;
            }
            set {
                this.irsaliye_noField = value;
                RaisePropertyChanged("irsaliye_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no {
            get {
                return this.fatura_noField;
            }
            set {
                this.fatura_noField = value;
                RaisePropertyChanged("fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_fiyat {
            get {
                return this.toplam_net_fiyatField;
            }
            set {
                this.toplam_net_fiyatField = value;
                RaisePropertyChanged("toplam_net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyati {
            get {
                return this.depocu_fiyatiField;
            }
            set {
                this.depocu_fiyatiField = value;
                RaisePropertyChanged("depocu_fiyati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_artisi_var {
            get {
                return this.kki_artisi_varField;
            }
            set {
                this.kki_artisi_varField = value;
                RaisePropertyChanged("kki_artisi_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_dususu_var {
            get {
                return this.kki_dususu_varField;
            }
            set {
                this.kki_dususu_varField = value;
                RaisePropertyChanged("kki_dususu_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fiyat_artisi_var {
            get {
                return this.fiyat_artisi_varField;
            }
            set {
                this.fiyat_artisi_varField = value;
                RaisePropertyChanged("fiyat_artisi_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fiyat_dususu_var {
            get {
                return this.fiyat_dususu_varField;
            }
            set {
                this.fiyat_dususu_varField = value;
                RaisePropertyChanged("fiyat_dususu_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kirmizi_recete_var {
            get {
                return this.kirmizi_recete_varField;
            }
            set {
                this.kirmizi_recete_varField = value;
                RaisePropertyChanged("kirmizi_recete_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool yesil_recete_var {
            get {
                return this.yesil_recete_varField;
            }
            set {
                this.yesil_recete_varField = value;
                RaisePropertyChanged("yesil_recete_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskonto_oncesi_tutar {
            get {
                return this.iskonto_oncesi_tutarField;
            }
            set {
                this.iskonto_oncesi_tutarField = value;
                RaisePropertyChanged("iskonto_oncesi_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fiyata_iskonto_oran {
            get {
                return this.toplam_fiyata_iskonto_oranField;
            }
            set {
                this.toplam_fiyata_iskonto_oranField = value;
                RaisePropertyChanged("toplam_fiyata_iskonto_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fiyata_iskonto_tutar {
            get {
                return this.toplam_fiyata_iskonto_tutarField;
            }
            set {
                this.toplam_fiyata_iskonto_tutarField = value;
                RaisePropertyChanged("toplam_fiyata_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satici_gln {
            get {
                return this.satici_glnField;
            }
            set {
                this.satici_glnField = value;
                RaisePropertyChanged("satici_gln");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_tipi {
            get {
                return this.urun_tipiField;
            }
            set {
                this.urun_tipiField = value;
                RaisePropertyChanged("urun_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool efatura_aktarim {
            get {
                return this.efatura_aktarimField;
            }
            set {
                this.efatura_aktarimField = value;
                RaisePropertyChanged("efatura_aktarim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool alim_bildirimi_yapilmis {
            get {
                return this.alim_bildirimi_yapilmisField;
            }
            set {
                this.alim_bildirimi_yapilmisField = value;
                RaisePropertyChanged("alim_bildirimi_yapilmis");
            }
        }
        
        public class ColumnNames
        {
            
            public const string fatura_id = "fatura_id";
            
            public const string islem_tipi = "islem_tipi";
            
            public const string fatura_tipi = "fatura_tipi";
            
            public const string irsaliye_tarih = "irsaliye_tarih";
            
            public const string fatura_tarih = "fatura_tarih";
            
            public const string cari_tipi = "cari_tipi";
            
            public const string cari_id = "cari_id";
            
            public const string irsaliye_no = "irsaliye_no";
            
            public const string fatura_no = "fatura_no";
            
            public const string aciklama = "aciklama";
            
            public const string toplam_net_fiyat = "toplam_net_fiyat";
            
            public const string toplam_brut_fiyat = "toplam_brut_fiyat";
            
            public const string depocu_fiyati = "depocu_fiyati";
            
            public const string kki_artisi_var = "kki_artisi_var";
            
            public const string kki_dususu_var = "kki_dususu_var";
            
            public const string fiyat_artisi_var = "fiyat_artisi_var";
            
            public const string fiyat_dususu_var = "fiyat_dususu_var";
            
            public const string kirmizi_recete_var = "kirmizi_recete_var";
            
            public const string yesil_recete_var = "yesil_recete_var";
            
            public const string iskonto_oncesi_tutar = "iskonto_oncesi_tutar";
            
            public const string toplam_fiyata_iskonto_oran = "toplam_fiyata_iskonto_oran";
            
            public const string toplam_fiyata_iskonto_tutar = "toplam_fiyata_iskonto_tutar";
            
            public const string satici_gln = "satici_gln";
            
            public const string urun_tipi = "urun_tipi";
            
            public const string efatura_aktarim = "efatura_aktarim";
            
            public const string alim_bildirimi_yapilmis = "alim_bildirimi_yapilmis";
        }
    }
}
