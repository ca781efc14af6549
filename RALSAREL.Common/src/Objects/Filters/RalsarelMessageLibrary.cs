namespace RALSAREL.Common.Objects.Filters {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class FaturaListesiFiltresi : BaseRALSARELFilter {
        
        private int cariAdiKoduField;
        
        private int eylemTuruKoduField;
        
        private short genelGiderAltAlanKoduField;
        
        private string faturaNumarasiField;
        
        private int faturaCesidiKoduField;
        
        private System.DateTime faturaTarihBaslangicField;
        
        private System.DateTime faturaTarihBitisField;
        
        private System.DateTime faturaSaatBaslangicField;
        
        private System.DateTime faturaSaatBitisField;
        
        private decimal tutarMinimumField;
        
        private decimal tutarMaksimumField;
        
        private string receteTuruKoduField;
        
        private int kkiDegisimKoduField;
        
        private int fiyatDegisimKoduField;
        
        private string barkodNoField;
        
        private string karekodNoField;
        
        private bool utsBildirimYapilmayanField;
        
        private int kurumIdField;
        
        private string medulaFaturaTuruField;
        
        private int doktorIdField;
        
        private string kurumKoduField;
        
        private System.DateTime belgeTarihBaslangicField;
        
        private System.DateTime belgeTarihBitisField;
        
        private int belgeTipiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int CariAdiKodu {
            get {
                return this.cariAdiKoduField;
            }
            set {
                this.cariAdiKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int EylemTuruKodu {
            get {
                return this.eylemTuruKoduField;
            }
            set {
                this.eylemTuruKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short GenelGiderAltAlanKodu {
            get {
                return this.genelGiderAltAlanKoduField;
            }
            set {
                this.genelGiderAltAlanKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FaturaNumarasi {
            get {
                return this.faturaNumarasiField;
            }
            set {
                this.faturaNumarasiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int FaturaCesidiKodu {
            get {
                return this.faturaCesidiKoduField;
            }
            set {
                this.faturaCesidiKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime FaturaTarihBaslangic {
            get {
                return this.faturaTarihBaslangicField;
            }
            set {
                this.faturaTarihBaslangicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime FaturaTarihBitis {
            get {
                return this.faturaTarihBitisField;
            }
            set {
                this.faturaTarihBitisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time")]
        public System.DateTime FaturaSaatBaslangic {
            get {
                return this.faturaSaatBaslangicField;
            }
            set {
                this.faturaSaatBaslangicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time")]
        public System.DateTime FaturaSaatBitis {
            get {
                return this.faturaSaatBitisField;
            }
            set {
                this.faturaSaatBitisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TutarMinimum {
            get {
                return this.tutarMinimumField;
            }
            set {
                this.tutarMinimumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TutarMaksimum {
            get {
                return this.tutarMaksimumField;
            }
            set {
                this.tutarMaksimumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReceteTuruKodu {
            get {
                return this.receteTuruKoduField;
            }
            set {
                this.receteTuruKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KkiDegisimKodu {
            get {
                return this.kkiDegisimKoduField;
            }
            set {
                this.kkiDegisimKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int FiyatDegisimKodu {
            get {
                return this.fiyatDegisimKoduField;
            }
            set {
                this.fiyatDegisimKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BarkodNo {
            get {
                return this.barkodNoField;
            }
            set {
                this.barkodNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KarekodNo {
            get {
                return this.karekodNoField;
            }
            set {
                this.karekodNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool UtsBildirimYapilmayan {
            get {
                return this.utsBildirimYapilmayanField;
            }
            set {
                this.utsBildirimYapilmayanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KurumId {
            get {
                return this.kurumIdField;
            }
            set {
                this.kurumIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MedulaFaturaTuru {
            get {
                return this.medulaFaturaTuruField;
            }
            set {
                this.medulaFaturaTuruField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int DoktorId {
            get {
                return this.doktorIdField;
            }
            set {
                this.doktorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KurumKodu {
            get {
                return this.kurumKoduField;
            }
            set {
                this.kurumKoduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime BelgeTarihBaslangic {
            get {
                return this.belgeTarihBaslangicField;
            }
            set {
                this.belgeTarihBaslangicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime BelgeTarihBitis {
            get {
                return this.belgeTarihBitisField;
            }
            set {
                this.belgeTarihBitisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BelgeTipi {
            get {
                return this.belgeTipiField;
            }
            set {
                this.belgeTipiField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SatisListesiFiltresi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaturaListesiFiltresi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALSAREL.Common.Objects.CommonObjects.Filters.CustomRalsarelFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RALSAREL.Common.Objects.CommonObjects.Filters.RalsarelKeyWordList))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class BaseRALSARELFilter {
        
        private short filtreIDField;
        
        private short filtreTipiField;
        
        private string filtreIsmiField;
        
        private bool isEditableField;
        
        private string filtreAciklamaField;
        
        public short FiltreID {
            get {
                return this.filtreIDField;
            }
            set {
                this.filtreIDField = value;
            }
        }
        
        public string FiltreIsmi {
            get {
                return this.filtreIsmiField;
            }
            set {
                this.filtreIsmiField = value;
            }
        }
        
        public short FiltreTipi {
            get {
                return this.filtreTipiField;
            }
            set {
                this.filtreTipiField = value;
            }
        }
        
        public bool IsEditable {
            get {
                return this.isEditableField;
            }
            set {
                this.isEditableField = value;
            }
        }
        
        public string FiltreAciklama {
            get {
                return this.filtreAciklamaField;
            }
            set {
                this.filtreAciklamaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class SatisListesiFiltresi : BaseRALSARELFilter {
        
        private short satisTipiField;
        
        private string hastaAdiField;
        
        private short receteTipiField;
        
        private decimal faturaNoField;
        
        private decimal barkodNoField;
        
        private decimal karekodNoField;
        
        private System.DateTime faturaBasTarihiField;
        
        private System.DateTime faturaBitTarihiField;
        
        private System.DateTime faturaBasSaatiField;
        
        private System.DateTime faturaBitSaatiField;
        
        private double tutarMinField;
        
        private double tutarMaxField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short SatisTipi {
            get {
                return this.satisTipiField;
            }
            set {
                this.satisTipiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HastaAdi {
            get {
                return this.hastaAdiField;
            }
            set {
                this.hastaAdiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short ReceteTipi {
            get {
                return this.receteTipiField;
            }
            set {
                this.receteTipiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal FaturaNo {
            get {
                return this.faturaNoField;
            }
            set {
                this.faturaNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BarkodNo {
            get {
                return this.barkodNoField;
            }
            set {
                this.barkodNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal KarekodNo {
            get {
                return this.karekodNoField;
            }
            set {
                this.karekodNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime FaturaBasTarihi {
            get {
                return this.faturaBasTarihiField;
            }
            set {
                this.faturaBasTarihiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime FaturaBitTarihi {
            get {
                return this.faturaBitTarihiField;
            }
            set {
                this.faturaBitTarihiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time")]
        public System.DateTime FaturaBasSaati {
            get {
                return this.faturaBasSaatiField;
            }
            set {
                this.faturaBasSaatiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time")]
        public System.DateTime FaturaBitSaati {
            get {
                return this.faturaBitSaatiField;
            }
            set {
                this.faturaBitSaatiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double TutarMin {
            get {
                return this.tutarMinField;
            }
            set {
                this.tutarMinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double TutarMax {
            get {
                return this.tutarMaxField;
            }
            set {
                this.tutarMaxField = value;
            }
        }
    }
}
