using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_rpt_kasa_rapor : DataBaseTypes
    {
        
        private long idField;
        
        private System.DateTime islem_tarihiField;
        
        private long medula_recete_adetField;
        
        private decimal medula_recete_net_toplamField;
        
        private decimal medula_recete_brut_toplamField;
        
        private decimal medula_recete_hasta_payiField;
        
        private decimal medula_recete_hasta_payi_eldenField;
        
        private decimal medula_recete_muayene_payi_eldenField;
        
        private decimal medula_recete_fark_tutarField;
        
        private decimal medula_recete_recete_katilim_payi_eldenField;
        
        private decimal medula_recete_kurum_payiField;
        
        private long medula_kalem_adetField;
        
        private long medula_ilac_adetField;
        
        private decimal medula_nakit_alinanField;
        
        private decimal medula_kredi_karti_alinanField;
        
        private decimal medula_veresiyeField;
        
        private long receteli_recete_adetField;
        
        private decimal receteli_recete_net_toplamField;
        
        private decimal receteli_recete_brut_toplamField;
        
        private decimal receteli_recete_hasta_payiField;
        
        private decimal receteli_recete_hasta_payi_eldenField;
        
        private decimal receteli_recete_muayene_payi_eldenField;
        
        private decimal receteli_recete_fark_tutarField;
        
        private decimal receteli_recete_katilim_payi_eldenField;
        
        private decimal receteli_recete_kurum_payiField;
        
        private long receteli_kalem_adetField;
        
        private long receteli_ilac_adetField;
        
        private decimal receteli_nakit_alinanField;
        
        private decimal receteli_kredi_karti_alinanField;
        
        private decimal receteli_veresiyeField;
        
        private long recetesiz_satis_adetField;
        
        private long recetesiz_satis_kalem_adetField;
        
        private long recetesiz_satis_urun_adetField;
        
        private decimal recetesiz_satis_net_tutarField;
        
        private decimal recetesiz_satis_brut_tutarField;
        
        private decimal recetesiz_nakit_alinanField;
        
        private decimal recetesiz_kredi_karti_alinanField;
        
        private decimal recetesiz_veresiyeField;
        
        private long alis_fatura_adetField;
        
        private long alis_fatura_kalem_adetField;
        
        private long alis_fatura_urun_adetField;
        
        private decimal alis_psf_toplamField;
        
        private decimal alis_brut_toplamField;
        
        private decimal alis_net_toplamField;
        
        private decimal toplam_borcField;
        
        private decimal toplam_alacakField;
        
        private decimal toplam_nakit_alinanField;
        
        private decimal toplam_kredi_karti_alinanField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long medula_recete_adet {
            get {
                return this.medula_recete_adetField;
            }
            set {
                this.medula_recete_adetField = value;
                this.RaisePropertyChanged("medula_recete_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_recete_net_toplam {
            get {
                return this.medula_recete_net_toplamField;
            }
            set {
                this.medula_recete_net_toplamField = value;
                this.RaisePropertyChanged("medula_recete_net_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_recete_brut_toplam {
            get {
                return this.medula_recete_brut_toplamField;
            }
            set {
                this.medula_recete_brut_toplamField = value;
                this.RaisePropertyChanged("medula_recete_brut_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_recete_hasta_payi {
            get {
                return this.medula_recete_hasta_payiField;
            }
            set {
                this.medula_recete_hasta_payiField = value;
                this.RaisePropertyChanged("medula_recete_hasta_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_recete_hasta_payi_elden {
            get {
                return this.medula_recete_hasta_payi_eldenField;
            }
            set {
                this.medula_recete_hasta_payi_eldenField = value;
                this.RaisePropertyChanged("medula_recete_hasta_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_recete_muayene_payi_elden {
            get {
                return this.medula_recete_muayene_payi_eldenField;
            }
            set {
                this.medula_recete_muayene_payi_eldenField = value;
                this.RaisePropertyChanged("medula_recete_muayene_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_recete_fark_tutar {
            get {
                return this.medula_recete_fark_tutarField;
            }
            set {
                this.medula_recete_fark_tutarField = value;
                this.RaisePropertyChanged("medula_recete_fark_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_recete_recete_katilim_payi_elden {
            get {
                return this.medula_recete_recete_katilim_payi_eldenField;
            }
            set {
                this.medula_recete_recete_katilim_payi_eldenField = value;
                this.RaisePropertyChanged("medula_recete_recete_katilim_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_recete_kurum_payi {
            get {
                return this.medula_recete_kurum_payiField;
            }
            set {
                this.medula_recete_kurum_payiField = value;
                this.RaisePropertyChanged("medula_recete_kurum_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long medula_kalem_adet {
            get {
                return this.medula_kalem_adetField;
            }
            set {
                this.medula_kalem_adetField = value;
                this.RaisePropertyChanged("medula_kalem_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long medula_ilac_adet {
            get {
                return this.medula_ilac_adetField;
            }
            set {
                this.medula_ilac_adetField = value;
                this.RaisePropertyChanged("medula_ilac_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_nakit_alinan {
            get {
                return this.medula_nakit_alinanField;
            }
            set {
                this.medula_nakit_alinanField = value;
                this.RaisePropertyChanged("medula_nakit_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_kredi_karti_alinan {
            get {
                return this.medula_kredi_karti_alinanField;
            }
            set {
                this.medula_kredi_karti_alinanField = value;
                this.RaisePropertyChanged("medula_kredi_karti_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal medula_veresiye {
            get {
                return this.medula_veresiyeField;
            }
            set {
                this.medula_veresiyeField = value;
                this.RaisePropertyChanged("medula_veresiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long receteli_recete_adet {
            get {
                return this.receteli_recete_adetField;
            }
            set {
                this.receteli_recete_adetField = value;
                this.RaisePropertyChanged("receteli_recete_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_recete_net_toplam {
            get {
                return this.receteli_recete_net_toplamField;
            }
            set {
                this.receteli_recete_net_toplamField = value;
                this.RaisePropertyChanged("receteli_recete_net_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_recete_brut_toplam {
            get {
                return this.receteli_recete_brut_toplamField;
            }
            set {
                this.receteli_recete_brut_toplamField = value;
                this.RaisePropertyChanged("receteli_recete_brut_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_recete_hasta_payi {
            get {
                return this.receteli_recete_hasta_payiField;
            }
            set {
                this.receteli_recete_hasta_payiField = value;
                this.RaisePropertyChanged("receteli_recete_hasta_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_recete_hasta_payi_elden {
            get {
                return this.receteli_recete_hasta_payi_eldenField;
            }
            set {
                this.receteli_recete_hasta_payi_eldenField = value;
                this.RaisePropertyChanged("receteli_recete_hasta_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_recete_muayene_payi_elden {
            get {
                return this.receteli_recete_muayene_payi_eldenField;
            }
            set {
                this.receteli_recete_muayene_payi_eldenField = value;
                this.RaisePropertyChanged("receteli_recete_muayene_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_recete_fark_tutar {
            get {
                return this.receteli_recete_fark_tutarField;
            }
            set {
                this.receteli_recete_fark_tutarField = value;
                this.RaisePropertyChanged("receteli_recete_fark_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_recete_katilim_payi_elden {
            get {
                return this.receteli_recete_katilim_payi_eldenField;
            }
            set {
                this.receteli_recete_katilim_payi_eldenField = value;
                this.RaisePropertyChanged("receteli_recete_katilim_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_recete_kurum_payi {
            get {
                return this.receteli_recete_kurum_payiField;
            }
            set {
                this.receteli_recete_kurum_payiField = value;
                this.RaisePropertyChanged("receteli_recete_kurum_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long receteli_kalem_adet {
            get {
                return this.receteli_kalem_adetField;
            }
            set {
                this.receteli_kalem_adetField = value;
                this.RaisePropertyChanged("receteli_kalem_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long receteli_ilac_adet {
            get {
                return this.receteli_ilac_adetField;
            }
            set {
                this.receteli_ilac_adetField = value;
                this.RaisePropertyChanged("receteli_ilac_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_nakit_alinan {
            get {
                return this.receteli_nakit_alinanField;
            }
            set {
                this.receteli_nakit_alinanField = value;
                this.RaisePropertyChanged("receteli_nakit_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_kredi_karti_alinan {
            get {
                return this.receteli_kredi_karti_alinanField;
            }
            set {
                this.receteli_kredi_karti_alinanField = value;
                this.RaisePropertyChanged("receteli_kredi_karti_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal receteli_veresiye {
            get {
                return this.receteli_veresiyeField;
            }
            set {
                this.receteli_veresiyeField = value;
                this.RaisePropertyChanged("receteli_veresiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long recetesiz_satis_adet {
            get {
                return this.recetesiz_satis_adetField;
            }
            set {
                this.recetesiz_satis_adetField = value;
                this.RaisePropertyChanged("recetesiz_satis_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long recetesiz_satis_kalem_adet {
            get {
                return this.recetesiz_satis_kalem_adetField;
            }
            set {
                this.recetesiz_satis_kalem_adetField = value;
                this.RaisePropertyChanged("recetesiz_satis_kalem_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long recetesiz_satis_urun_adet {
            get {
                return this.recetesiz_satis_urun_adetField;
            }
            set {
                this.recetesiz_satis_urun_adetField = value;
                this.RaisePropertyChanged("recetesiz_satis_urun_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recetesiz_satis_net_tutar {
            get {
                return this.recetesiz_satis_net_tutarField;
            }
            set {
                this.recetesiz_satis_net_tutarField = value;
                this.RaisePropertyChanged("recetesiz_satis_net_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recetesiz_satis_brut_tutar {
            get {
                return this.recetesiz_satis_brut_tutarField;
            }
            set {
                this.recetesiz_satis_brut_tutarField = value;
                this.RaisePropertyChanged("recetesiz_satis_brut_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recetesiz_nakit_alinan {
            get {
                return this.recetesiz_nakit_alinanField;
            }
            set {
                this.recetesiz_nakit_alinanField = value;
                this.RaisePropertyChanged("recetesiz_nakit_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recetesiz_kredi_karti_alinan {
            get {
                return this.recetesiz_kredi_karti_alinanField;
            }
            set {
                this.recetesiz_kredi_karti_alinanField = value;
                this.RaisePropertyChanged("recetesiz_kredi_karti_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recetesiz_veresiye {
            get {
                return this.recetesiz_veresiyeField;
            }
            set {
                this.recetesiz_veresiyeField = value;
                this.RaisePropertyChanged("recetesiz_veresiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long alis_fatura_adet {
            get {
                return this.alis_fatura_adetField;
            }
            set {
                this.alis_fatura_adetField = value;
                this.RaisePropertyChanged("alis_fatura_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long alis_fatura_kalem_adet {
            get {
                return this.alis_fatura_kalem_adetField;
            }
            set {
                this.alis_fatura_kalem_adetField = value;
                this.RaisePropertyChanged("alis_fatura_kalem_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long alis_fatura_urun_adet {
            get {
                return this.alis_fatura_urun_adetField;
            }
            set {
                this.alis_fatura_urun_adetField = value;
                this.RaisePropertyChanged("alis_fatura_urun_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alis_psf_toplam {
            get {
                return this.alis_psf_toplamField;
            }
            set {
                this.alis_psf_toplamField = value;
                this.RaisePropertyChanged("alis_psf_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alis_brut_toplam {
            get {
                return this.alis_brut_toplamField;
            }
            set {
                this.alis_brut_toplamField = value;
                this.RaisePropertyChanged("alis_brut_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alis_net_toplam {
            get {
                return this.alis_net_toplamField;
            }
            set {
                this.alis_net_toplamField = value;
                this.RaisePropertyChanged("alis_net_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_borc {
            get {
                return this.toplam_borcField;
            }
            set {
                this.toplam_borcField = value;
                this.RaisePropertyChanged("toplam_borc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_alacak {
            get {
                return this.toplam_alacakField;
            }
            set {
                this.toplam_alacakField = value;
                this.RaisePropertyChanged("toplam_alacak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_nakit_alinan {
            get {
                return this.toplam_nakit_alinanField;
            }
            set {
                this.toplam_nakit_alinanField = value;
                this.RaisePropertyChanged("toplam_nakit_alinan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_kredi_karti_alinan {
            get {
                return this.toplam_kredi_karti_alinanField;
            }
            set {
                this.toplam_kredi_karti_alinanField = value;
                this.RaisePropertyChanged("toplam_kredi_karti_alinan");
            }
        }
        
        public class ColumnNames
        {
            public const string id = "id";

            public const string islem_tarihi = "islem_tarihi";

            public const string medula_recete_adet = "medula_recete_adet";

            public const string medula_recete_net_toplam = "medula_recete_net_toplam";

            public const string medula_recete_brut_toplam = "medula_recete_brut_toplam";

            public const string medula_recete_hasta_payi = "medula_recete_hasta_payi";

            public const string medula_recete_hasta_payi_elden = "medula_recete_hasta_payi_elden";

            public const string medula_recete_muayene_payi_elden = "medula_recete_muayene_payi_elden";

            public const string medula_recete_fark_tutar = "medula_recete_fark_tutar";

            public const string medula_recete_recete_katilim_payi_elden = "medula_recete_recete_katilim_payi_elden";

            public const string medula_recete_kurum_payi = "medula_recete_kurum_payi";

            public const string medula_kalem_adet = "medula_kalem_adet";

            public const string medula_ilac_adet = "medula_ilac_adet";

            public const string medula_nakit_alinan = "medula_nakit_alinan";

            public const string medula_kredi_karti_alinan = "medula_kredi_karti_alinan";

            public const string medula_veresiye = "medula_veresiye";

            public const string receteli_recete_adet = "receteli_recete_adet";

            public const string receteli_recete_net_toplam = "receteli_recete_net_toplam";

            public const string receteli_recete_brut_toplam = "receteli_recete_brut_toplam";

            public const string receteli_recete_hasta_payi = "receteli_recete_hasta_payi";

            public const string receteli_recete_hasta_payi_elden = "receteli_recete_hasta_payi_elden";

            public const string receteli_recete_muayene_payi_elden = "receteli_recete_muayene_payi_elden";

            public const string receteli_recete_fark_tutar = "receteli_recete_fark_tutar";

            public const string receteli_recete_katilim_payi_elden = "receteli_recete_katilim_payi_elden";

            public const string receteli_recete_kurum_payi = "receteli_recete_kurum_payi";

            public const string receteli_kalem_adet = "receteli_kalem_adet";

            public const string receteli_ilac_adet = "receteli_ilac_adet";

            public const string receteli_nakit_alinan = "receteli_nakit_alinan";

            public const string receteli_kredi_karti_alinan = "receteli_kredi_karti_alinan";

            public const string receteli_veresiye = "receteli_veresiye";

            public const string recetesiz_satis_adet = "recetesiz_satis_adet";

            public const string recetesiz_satis_kalem_adet = "recetesiz_satis_kalem_adet";

            public const string recetesiz_satis_urun_adet = "recetesiz_satis_urun_adet";

            public const string recetesiz_satis_net_tutar = "recetesiz_satis_net_tutar";

            public const string recetesiz_satis_brut_tutar = "recetesiz_satis_brut_tutar";

            public const string recetesiz_nakit_alinan = "recetesiz_nakit_alinan";

            public const string recetesiz_kredi_karti_alinan = "recetesiz_kredi_karti_alinan";

            public const string recetesiz_veresiye = "recetesiz_veresiye";

            public const string alis_fatura_adet = "alis_fatura_adet";

            public const string alis_fatura_kalem_adet = "alis_fatura_kalem_adet";

            public const string alis_fatura_urun_adet = "alis_fatura_urun_adet";

            public const string alis_psf_toplam = "alis_psf_toplam";

            public const string alis_brut_toplam = "alis_brut_toplam";

            public const string alis_net_toplam = "alis_net_toplam";

            public const string toplam_borc = "toplam_borc";

            public const string toplam_alacak = "toplam_alacak";

            public const string toplam_nakit_alinan = "toplam_nakit_alinan";

            public const string toplam_kredi_karti_alinan = "toplam_kredi_karti_alinan";

        }
    }
}
