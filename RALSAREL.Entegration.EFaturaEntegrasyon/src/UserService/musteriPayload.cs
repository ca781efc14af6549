using System.Xml.Serialization;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.UserService
{
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.common.newuserservice.kolaysoft.com.tr/")]
    public class musteriPayload : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string adField;
        
        private string ad2Field;
        
        private bool arsivMailiGonderilsinField;

        private bool arsivMailiGonderilsinFieldSpecified;
        
        private string bayiVknTcknField;
        
        private bool isDistributorField;

        private bool isDistributorFieldSpecified;
        
        private string kaydedenAdField;
        
        private string kaydedenSoyadField;
        
        private string kaydedenTelField;
        
        private krediPayload[] krediListesiField;
        
        private string kullaniciAdiField;
        
        private kurumTuru kurumTuruField;

        private bool kurumTuruFieldSpecified;
        
        private string musteriAdiField;
        
        private string musteriTemsilcisiField;
        
        private string olusturulmaZamaniField;
        
        private string sehirField;
        
        private string sorumluAdField;
        
        private string sorumluCepTelField;
        
        private string sorumluEPostaField;
        
        private string sorumluSoyadField;
        
        private string sorumluTcknField;
        
        private string soyadField;
        
        private sozlesmePayload[] sozlesmeListesiField;
        
        private subePayload[] subeListesiField;
        
        private string ticaretOdasiField;
        
        private string ticaretSicilNoField;
        
        private string unvanField;
        
        private string vergiDairesiField;
        
        private string vknTcknField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string ad {
            get {
                return this.adField;
            }
            set {
                this.adField = value;
                this.RaisePropertyChanged("ad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string ad2 {
            get {
                return this.ad2Field;
            }
            set {
                this.ad2Field = value;
                this.RaisePropertyChanged("ad2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public bool arsivMailiGonderilsin {
            get {
                return this.arsivMailiGonderilsinField;
            }
            set {
                this.arsivMailiGonderilsinField = value;
                this.RaisePropertyChanged("arsivMailiGonderilsin");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arsivMailiGonderilsinSpecified {
            get {
                return this.arsivMailiGonderilsinFieldSpecified;
            }
            set {
                this.arsivMailiGonderilsinFieldSpecified = value;
                this.RaisePropertyChanged("arsivMailiGonderilsinSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string bayiVknTckn {
            get {
                return this.bayiVknTcknField;
            }
            set {
                this.bayiVknTcknField = value;
                this.RaisePropertyChanged("bayiVknTckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public bool isDistributor {
            get {
                return this.isDistributorField;
            }
            set {
                this.isDistributorField = value;
                this.RaisePropertyChanged("isDistributor");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDistributorSpecified {
            get {
                return this.isDistributorFieldSpecified;
            }
            set {
                this.isDistributorFieldSpecified = value;
                this.RaisePropertyChanged("isDistributorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string kaydedenAd {
            get {
                return this.kaydedenAdField;
            }
            set {
                this.kaydedenAdField = value;
                this.RaisePropertyChanged("kaydedenAd");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string kaydedenSoyad {
            get {
                return this.kaydedenSoyadField;
            }
            set {
                this.kaydedenSoyadField = value;
                this.RaisePropertyChanged("kaydedenSoyad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string kaydedenTel {
            get {
                return this.kaydedenTelField;
            }
            set {
                this.kaydedenTelField = value;
                this.RaisePropertyChanged("kaydedenTel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("krediListesi", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=8)]
        public krediPayload[] krediListesi {
            get {
                return this.krediListesiField;
            }
            set {
                this.krediListesiField = value;
                this.RaisePropertyChanged("krediListesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string kullaniciAdi {
            get {
                return this.kullaniciAdiField;
            }
            set {
                this.kullaniciAdiField = value;
                this.RaisePropertyChanged("kullaniciAdi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public kurumTuru kurumTuru {
            get {
                return this.kurumTuruField;
            }
            set {
                this.kurumTuruField = value;
                this.RaisePropertyChanged("kurumTuru");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kurumTuruSpecified {
            get {
                return this.kurumTuruFieldSpecified;
            }
            set {
                this.kurumTuruFieldSpecified = value;
                this.RaisePropertyChanged("kurumTuruSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string musteriAdi {
            get {
                return this.musteriAdiField;
            }
            set {
                this.musteriAdiField = value;
                this.RaisePropertyChanged("musteriAdi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public string musteriTemsilcisi {
            get {
                return this.musteriTemsilcisiField;
            }
            set {
                this.musteriTemsilcisiField = value;
                this.RaisePropertyChanged("musteriTemsilcisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public string olusturulmaZamani {
            get {
                return this.olusturulmaZamaniField;
            }
            set {
                this.olusturulmaZamaniField = value;
                this.RaisePropertyChanged("olusturulmaZamani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public string sehir {
            get {
                return this.sehirField;
            }
            set {
                this.sehirField = value;
                this.RaisePropertyChanged("sehir");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public string sorumluAd {
            get {
                return this.sorumluAdField;
            }
            set {
                this.sorumluAdField = value;
                this.RaisePropertyChanged("sorumluAd");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public string sorumluCepTel {
            get {
                return this.sorumluCepTelField;
            }
            set {
                this.sorumluCepTelField = value;
                this.RaisePropertyChanged("sorumluCepTel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public string sorumluEPosta {
            get {
                return this.sorumluEPostaField;
            }
            set {
                this.sorumluEPostaField = value;
                this.RaisePropertyChanged("sorumluEPosta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public string sorumluSoyad {
            get {
                return this.sorumluSoyadField;
            }
            set {
                this.sorumluSoyadField = value;
                this.RaisePropertyChanged("sorumluSoyad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public string sorumluTckn {
            get {
                return this.sorumluTcknField;
            }
            set {
                this.sorumluTcknField = value;
                this.RaisePropertyChanged("sorumluTckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public string soyad {
            get {
                return this.soyadField;
            }
            set {
                this.soyadField = value;
                this.RaisePropertyChanged("soyad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sozlesmeListesi", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=21)]
        public sozlesmePayload[] sozlesmeListesi {
            get {
                return this.sozlesmeListesiField;
            }
            set {
                this.sozlesmeListesiField = value;
                this.RaisePropertyChanged("sozlesmeListesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("subeListesi", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=22)]
        public subePayload[] subeListesi {
            get {
                return this.subeListesiField;
            }
            set {
                this.subeListesiField = value;
                this.RaisePropertyChanged("subeListesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=23)]
        public string ticaretOdasi {
            get {
                return this.ticaretOdasiField;
            }
            set {
                this.ticaretOdasiField = value;
                this.RaisePropertyChanged("ticaretOdasi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=24)]
        public string ticaretSicilNo {
            get {
                return this.ticaretSicilNoField;
            }
            set {
                this.ticaretSicilNoField = value;
                this.RaisePropertyChanged("ticaretSicilNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        public string unvan {
            get {
                return this.unvanField;
            }
            set {
                this.unvanField = value;
                this.RaisePropertyChanged("unvan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=26)]
        public string vergiDairesi {
            get {
                return this.vergiDairesiField;
            }
            set {
                this.vergiDairesiField = value;
                this.RaisePropertyChanged("vergiDairesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        public string vknTckn {
            get {
                return this.vknTcknField;
            }
            set {
                this.vknTcknField = value;
                this.RaisePropertyChanged("vknTckn");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
