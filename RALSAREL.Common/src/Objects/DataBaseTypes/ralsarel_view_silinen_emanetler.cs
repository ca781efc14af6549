using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace RALSAREL.Common.Objects.DataBaseTypes {

    #pragma warning disable 1591

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
        public class ralsarel_view_silinen_emanetler : DataBaseTypes {
    
            private int idField;
    
            private int hasta_idField;
    
            private int urun_idField;
    
            private System.DateTime emanet_tarihiField;
    
            private System.DateTime islem_tarihiField;
    
            private int qr_code_idField;
    
            private decimal gecerli_satis_fiyatiField;
    
            private int islem_tipiField;
    
            private string hasta_adi_soyadiField;
    
            private string urun_adiField;
    
            private string seri_numarasiField;
    
            private string parti_numarasiField;
    
            private string global_ticaret_numarasiField;
    
            private System.DateTime miadField;
    
            private int karekod_durumField;

            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int hasta_id {
                get {
                    return this.hasta_idField;
                }
                set {
                    this.hasta_idField = value;
                    this.RaisePropertyChanged("hasta_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int urun_id {
                get {
                    return this.urun_idField;
                }
                set {
                    this.urun_idField = value;
                    this.RaisePropertyChanged("urun_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public System.DateTime emanet_tarihi {
                get {
                    return this.emanet_tarihiField;
                }
                set {
                    this.emanet_tarihiField = value;
                    this.RaisePropertyChanged("emanet_tarihi");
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
            public int qr_code_id {
                get {
                    return this.qr_code_idField;
                }
                set {
                    this.qr_code_idField = value;
                    this.RaisePropertyChanged("qr_code_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal gecerli_satis_fiyati {
                get {
                    return this.gecerli_satis_fiyatiField;
                }
                set {
                    this.gecerli_satis_fiyatiField = value;
                    this.RaisePropertyChanged("gecerli_satis_fiyati");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int islem_tipi {
                get {
                    return this.islem_tipiField;
                }
                set {
                    this.islem_tipiField = value;
                    this.RaisePropertyChanged("islem_tipi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string hasta_adi_soyadi {
                get {
                    return this.hasta_adi_soyadiField;
                }
                set {
                    this.hasta_adi_soyadiField = value;
                    this.RaisePropertyChanged("hasta_adi_soyadi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string urun_adi {
                get {
                    return this.urun_adiField;
                }
                set {
                    this.urun_adiField = value;
                    this.RaisePropertyChanged("urun_adi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string seri_numarasi {
                get {
                    return this.seri_numarasiField;
                }
                set {
                    this.seri_numarasiField = value;
                    this.RaisePropertyChanged("seri_numarasi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string parti_numarasi {
                get {
                    return this.parti_numarasiField;
                }
                set {
                    this.parti_numarasiField = value;
                    this.RaisePropertyChanged("parti_numarasi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string global_ticaret_numarasi {
                get {
                    return this.global_ticaret_numarasiField;
                }
                set {
                    this.global_ticaret_numarasiField = value;
                    this.RaisePropertyChanged("global_ticaret_numarasi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public System.DateTime miad {
                get {
                    return this.miadField;
                }
                set {
                    this.miadField = value;
                    this.RaisePropertyChanged("miad");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int karekod_durum {
                get {
                    return this.karekod_durumField;
                }
                set {
                    this.karekod_durumField = value;
                    this.RaisePropertyChanged("karekod_durum");
                }
            }
                public class ColumnNames {
                    public const string id="id";

                    public const string hasta_id="hasta_id";

                    public const string urun_id="urun_id";

                    public const string emanet_tarihi="emanet_tarihi";

                    public const string islem_tarihi="islem_tarihi";

                    public const string qr_code_id="qr_code_id";

                    public const string gecerli_satis_fiyati="gecerli_satis_fiyati";

                    public const string islem_tipi="islem_tipi";

                    public const string hasta_adi_soyadi="hasta_adi_soyadi";

                    public const string urun_adi="urun_adi";

                    public const string seri_numarasi="seri_numarasi";

                    public const string parti_numarasi="parti_numarasi";

                    public const string global_ticaret_numarasi="global_ticaret_numarasi";

                    public const string miad="miad";

                    public const string karekod_durum="karekod_durum";
                }
            }

    #pragma warning restore 1591
}
