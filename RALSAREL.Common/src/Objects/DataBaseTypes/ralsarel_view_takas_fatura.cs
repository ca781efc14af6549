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
        public class ralsarel_view_takas_fatura : DataBaseTypes {
    
            private int idField;
    
            private int eczane_idField;
    
            private string eczane_adiField;
    
            private int takas_tipiField;
    
            private string takas_tipi_aciklamaField;
    
            private string kullanici_adiField;
    
            private int user_idField;
    
            private System.DateTime islem_tarihiField;
    
            private decimal toplam_brut_takas_tutarField;
    
            private decimal toplam_net_takas_tutarField;
    
            private bool mutabik_durumField;
    
            private string takas_fatura_noField;
    
            private int takas_aktarim_idField;
    
            private int uts_bilgiField;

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
            public int eczane_id {
                get {
                    return this.eczane_idField;
                }
                set {
                    this.eczane_idField = value;
                    this.RaisePropertyChanged("eczane_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string eczane_adi {
                get {
                    return this.eczane_adiField;
                }
                set {
                    this.eczane_adiField = value;
                    this.RaisePropertyChanged("eczane_adi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int takas_tipi {
                get {
                    return this.takas_tipiField;
                }
                set {
                    this.takas_tipiField = value;
                    this.RaisePropertyChanged("takas_tipi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string takas_tipi_aciklama {
                get {
                    return this.takas_tipi_aciklamaField;
                }
                set {
                    this.takas_tipi_aciklamaField = value;
                    this.RaisePropertyChanged("takas_tipi_aciklama");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string kullanici_adi {
                get {
                    return this.kullanici_adiField;
                }
                set {
                    this.kullanici_adiField = value;
                    this.RaisePropertyChanged("kullanici_adi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int user_id {
                get {
                    return this.user_idField;
                }
                set {
                    this.user_idField = value;
                    this.RaisePropertyChanged("user_id");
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
            public decimal toplam_brut_takas_tutar {
                get {
                    return this.toplam_brut_takas_tutarField;
                }
                set {
                    this.toplam_brut_takas_tutarField = value;
                    this.RaisePropertyChanged("toplam_brut_takas_tutar");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal toplam_net_takas_tutar {
                get {
                    return this.toplam_net_takas_tutarField;
                }
                set {
                    this.toplam_net_takas_tutarField = value;
                    this.RaisePropertyChanged("toplam_net_takas_tutar");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public bool mutabik_durum {
                get {
                    return this.mutabik_durumField;
                }
                set {
                    this.mutabik_durumField = value;
                    this.RaisePropertyChanged("mutabik_durum");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string takas_fatura_no {
                get {
                    return this.takas_fatura_noField;
                }
                set {
                    this.takas_fatura_noField = value;
                    this.RaisePropertyChanged("takas_fatura_no");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int takas_aktarim_id {
                get {
                    return this.takas_aktarim_idField;
                }
                set {
                    this.takas_aktarim_idField = value;
                    this.RaisePropertyChanged("takas_aktarim_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int uts_bilgi {
                get {
                    return this.uts_bilgiField;
                }
                set {
                    this.uts_bilgiField = value;
                    this.RaisePropertyChanged("uts_bilgi");
                }
            }
                public class ColumnNames {
                    public const string id="id";

                    public const string eczane_id="eczane_id";

                    public const string eczane_adi="eczane_adi";

                    public const string takas_tipi="takas_tipi";

                    public const string takas_tipi_aciklama="takas_tipi_aciklama";

                    public const string kullanici_adi="kullanici_adi";

                    public const string user_id="user_id";

                    public const string islem_tarihi="islem_tarihi";

                    public const string toplam_brut_takas_tutar="toplam_brut_takas_tutar";

                    public const string toplam_net_takas_tutar="toplam_net_takas_tutar";

                    public const string mutabik_durum="mutabik_durum";

                    public const string takas_fatura_no="takas_fatura_no";

                    public const string takas_aktarim_id="takas_aktarim_id";

                    public const string uts_bilgi="uts_bilgi";
                }
            }

    #pragma warning restore 1591
}
