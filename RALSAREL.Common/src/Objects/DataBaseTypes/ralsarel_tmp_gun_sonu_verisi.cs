using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;


namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tmp_gun_sonu_verisi: DataBaseTypes {
        
        private int emanet_bugun_sayisiField;
        
        private int kapanan_emanet_sayisiField;
        
        private int sepetteki_urun_sayisiField;
        
        private int sepet_eklenen_sayisiField;
        
        private int sepet_karsilanan_urun_sayisiField;
        
        private decimal veresiye_gun_tutariField;
        
        private decimal nakit_gun_tutariField;
        
        private decimal kredi_karti_gun_tutariField;
        
        private int p_satis_adetField;
        
        private int r_satis_adetField;
        
        private decimal p_satis_tutarField;
        
        private decimal r_satis_tutarField;
        
        private int alinan_takas_adetField;
        
        private decimal alinan_takas_tutarField;
        
        private int verilen_takas_adetField;
        
        private decimal verilen_takas_tutarField;
        
        private int alim_fatura_adetField;
        
        private decimal alim_fatura_tutarField;
        
        private int alim_iade_fatura_adetField;
        
        private decimal alim_iade_fatura_tutarField;
        
        private int silinen_satis_adetField;
        
        private decimal silinen_satis_tutarField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_bugun_sayisi {
            get {
                return this.emanet_bugun_sayisiField;
            }
            set {
                this.emanet_bugun_sayisiField = value;
                this.RaisePropertyChanged("emanet_bugun_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kapanan_emanet_sayisi {
            get {
                return this.kapanan_emanet_sayisiField;
            }
            set {
                this.kapanan_emanet_sayisiField = value;
                this.RaisePropertyChanged("kapanan_emanet_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sepetteki_urun_sayisi {
            get {
                return this.sepetteki_urun_sayisiField;
            }
            set {
                this.sepetteki_urun_sayisiField = value;
                this.RaisePropertyChanged("sepetteki_urun_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sepet_eklenen_sayisi {
            get {
                return this.sepet_eklenen_sayisiField;
            }
            set {
                this.sepet_eklenen_sayisiField = value;
                this.RaisePropertyChanged("sepet_eklenen_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sepet_karsilanan_urun_sayisi {
            get {
                return this.sepet_karsilanan_urun_sayisiField;
            }
            set {
                this.sepet_karsilanan_urun_sayisiField = value;
                this.RaisePropertyChanged("sepet_karsilanan_urun_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal veresiye_gun_tutari {
            get {
                return this.veresiye_gun_tutariField;
            }
            set {
                this.veresiye_gun_tutariField = value;
                this.RaisePropertyChanged("veresiye_gun_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal nakit_gun_tutari {
            get {
                return this.nakit_gun_tutariField;
            }
            set {
                this.nakit_gun_tutariField = value;
                this.RaisePropertyChanged("nakit_gun_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_gun_tutari {
            get {
                return this.kredi_karti_gun_tutariField;
            }
            set {
                this.kredi_karti_gun_tutariField = value;
                this.RaisePropertyChanged("kredi_karti_gun_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int p_satis_adet {
            get {
                return this.p_satis_adetField;
            }
            set {
                this.p_satis_adetField = value;
                this.RaisePropertyChanged("p_satis_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int r_satis_adet {
            get {
                return this.r_satis_adetField;
            }
            set {
                this.r_satis_adetField = value;
                this.RaisePropertyChanged("r_satis_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal p_satis_tutar {
            get {
                return this.p_satis_tutarField;
            }
            set {
                this.p_satis_tutarField = value;
                this.RaisePropertyChanged("p_satis_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal r_satis_tutar {
            get {
                return this.r_satis_tutarField;
            }
            set {
                this.r_satis_tutarField = value;
                this.RaisePropertyChanged("r_satis_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alinan_takas_adet {
            get {
                return this.alinan_takas_adetField;
            }
            set {
                this.alinan_takas_adetField = value;
                this.RaisePropertyChanged("alinan_takas_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alinan_takas_tutar {
            get {
                return this.alinan_takas_tutarField;
            }
            set {
                this.alinan_takas_tutarField = value;
                this.RaisePropertyChanged("alinan_takas_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_takas_adet {
            get {
                return this.verilen_takas_adetField;
            }
            set {
                this.verilen_takas_adetField = value;
                this.RaisePropertyChanged("verilen_takas_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal verilen_takas_tutar {
            get {
                return this.verilen_takas_tutarField;
            }
            set {
                this.verilen_takas_tutarField = value;
                this.RaisePropertyChanged("verilen_takas_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alim_fatura_adet {
            get {
                return this.alim_fatura_adetField;
            }
            set {
                this.alim_fatura_adetField = value;
                this.RaisePropertyChanged("alim_fatura_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alim_fatura_tutar {
            get {
                return this.alim_fatura_tutarField;
            }
            set {
                this.alim_fatura_tutarField = value;
                this.RaisePropertyChanged("alim_fatura_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alim_iade_fatura_adet {
            get {
                return this.alim_iade_fatura_adetField;
            }
            set {
                this.alim_iade_fatura_adetField = value;
                this.RaisePropertyChanged("alim_iade_fatura_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alim_iade_fatura_tutar {
            get {
                return this.alim_iade_fatura_tutarField;
            }
            set {
                this.alim_iade_fatura_tutarField = value;
                this.RaisePropertyChanged("alim_iade_fatura_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int silinen_satis_adet {
            get {
                return this.silinen_satis_adetField;
            }
            set {
                this.silinen_satis_adetField = value;
                this.RaisePropertyChanged("silinen_satis_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal silinen_satis_tutar {
            get {
                return this.silinen_satis_tutarField;
            }
            set {
                this.silinen_satis_tutarField = value;
                this.RaisePropertyChanged("silinen_satis_tutar");
            }
        }

        public class ColumnNames
        {
            public const string emanet_bugun_sayisi = "emanet_bugun_sayisi";
            public const string kapanan_emanet_sayisi = "kapanan_emanet_sayisi";
            public const string sepetteki_urun_sayisi = "sepetteki_urun_sayisi";
            public const string sepet_eklenen_sayisi = "sepet_eklenen_sayisi";
            public const string sepet_karsilanan_urun_sayisi = "sepet_karsilanan_urun_sayisi";
            public const string veresiye_gun_tutari = "veresiye_gun_tutari";
            public const string nakit_gun_tutari = "nakit_gun_tutari";
            public const string kredi_karti_gun_tutari = "kredi_karti_gun_tutari";
            public const string p_satis_adet = "p_satis_adet";
            public const string r_satis_adet = "r_satis_adet";
            public const string p_satis_tutar = "p_satis_tutar";
            public const string r_satis_tutar = "r_satis_tutar";
            public const string alinan_takas_adet = "alinan_takas_adet";
            public const string alinan_takas_tutar = "alinan_takas_tutar";
            public const string verilen_takas_adet = "verilen_takas_adet";
            public const string verilen_takas_tutar = "verilen_takas_tutar";
            public const string alim_fatura_adet = "alim_fatura_adet";
            public const string alim_fatura_tutar = "alim_fatura_tutar";
            public const string alim_iade_fatura_adet = "alim_iade_fatura_adet";
            public const string alim_iade_fatura_tutar = "alim_iade_fatura_tutar";
            public const string silinen_satis_adet = "silinen_satis_adet";
            public const string silinen_satis_tutar = "silinen_satis_tutar";
        }
	}
}
