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
        public class ralsarel_view_takas_fatura_kalem_tekil : DataBaseTypes {
    
            private string islem_sahibiField;
    
            private int user_idField;
    
            private System.DateTime islem_tarihiField;
    
            private int qr_code_idField;
    
            private int takas_tipiField;
    
            private decimal birim_psf_tutarField;
    
            private decimal birim_tutarField;
    
            private decimal son_alim_net_maliyetField;
    
            private decimal son_alim_brut_maliyetField;
    
            private int mutabakat_idField;
    
            private int eczane_idField;
    
            private bool mutabikField;
    
            private int idField;
    
            private int takas_fatura_idField;
    
            private int urun_idField;
    
            private decimal tutarField;
    
            private int takas_fatura_kalem_idField;
    
            private int mutabakat_fiyat_tipiField;
    
            private decimal mutabakat_tutarField;

            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string islem_sahibi {
                get {
                    return this.islem_sahibiField;
                }
                set {
                    this.islem_sahibiField = value;
                    this.RaisePropertyChanged("islem_sahibi");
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
            public decimal birim_psf_tutar {
                get {
                    return this.birim_psf_tutarField;
                }
                set {
                    this.birim_psf_tutarField = value;
                    this.RaisePropertyChanged("birim_psf_tutar");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal birim_tutar {
                get {
                    return this.birim_tutarField;
                }
                set {
                    this.birim_tutarField = value;
                    this.RaisePropertyChanged("birim_tutar");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal son_alim_net_maliyet {
                get {
                    return this.son_alim_net_maliyetField;
                }
                set {
                    this.son_alim_net_maliyetField = value;
                    this.RaisePropertyChanged("son_alim_net_maliyet");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal son_alim_brut_maliyet {
                get {
                    return this.son_alim_brut_maliyetField;
                }
                set {
                    this.son_alim_brut_maliyetField = value;
                    this.RaisePropertyChanged("son_alim_brut_maliyet");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int mutabakat_id {
                get {
                    return this.mutabakat_idField;
                }
                set {
                    this.mutabakat_idField = value;
                    this.RaisePropertyChanged("mutabakat_id");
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
            public bool mutabik {
                get {
                    return this.mutabikField;
                }
                set {
                    this.mutabikField = value;
                    this.RaisePropertyChanged("mutabik");
                }
            }
    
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
            public int takas_fatura_id {
                get {
                    return this.takas_fatura_idField;
                }
                set {
                    this.takas_fatura_idField = value;
                    this.RaisePropertyChanged("takas_fatura_id");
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
            public decimal tutar {
                get {
                    return this.tutarField;
                }
                set {
                    this.tutarField = value;
                    this.RaisePropertyChanged("tutar");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int takas_fatura_kalem_id {
                get {
                    return this.takas_fatura_kalem_idField;
                }
                set {
                    this.takas_fatura_kalem_idField = value;
                    this.RaisePropertyChanged("takas_fatura_kalem_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int mutabakat_fiyat_tipi {
                get {
                    return this.mutabakat_fiyat_tipiField;
                }
                set {
                    this.mutabakat_fiyat_tipiField = value;
                    this.RaisePropertyChanged("mutabakat_fiyat_tipi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal mutabakat_tutar {
                get {
                    return this.mutabakat_tutarField;
                }
                set {
                    this.mutabakat_tutarField = value;
                    this.RaisePropertyChanged("mutabakat_tutar");
                }
            }
                public class ColumnNames {
                    public const string islem_sahibi="islem_sahibi";

                    public const string user_id="user_id";

                    public const string islem_tarihi="islem_tarihi";

                    public const string qr_code_id="qr_code_id";

                    public const string takas_tipi="takas_tipi";

                    public const string birim_psf_tutar="birim_psf_tutar";

                    public const string birim_tutar="birim_tutar";

                    public const string son_alim_net_maliyet="son_alim_net_maliyet";

                    public const string son_alim_brut_maliyet="son_alim_brut_maliyet";

                    public const string mutabakat_id="mutabakat_id";

                    public const string eczane_id="eczane_id";

                    public const string mutabik="mutabik";

                    public const string id="id";

                    public const string takas_fatura_id="takas_fatura_id";

                    public const string urun_id="urun_id";

                    public const string tutar="tutar";

                    public const string takas_fatura_kalem_id="takas_fatura_kalem_id";

                    public const string mutabakat_fiyat_tipi="mutabakat_fiyat_tipi";

                    public const string mutabakat_tutar="mutabakat_tutar";
                }
            }

    #pragma warning restore 1591
}
