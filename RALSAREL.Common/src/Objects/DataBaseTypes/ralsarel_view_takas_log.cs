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
        public class ralsarel_view_takas_log : DataBaseTypes {
    
            private int idField;
    
            private string carikisaadiField;
    
            private string takas_aciklamaField;
    
            private int takas_tipiField;
    
            private string islem_sahibiField;
    
            private string karekodbilgiField;
    
            private int fatura_idField;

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
            public string carikisaadi {
                get {
                    return this.carikisaadiField;
                }
                set {
                    this.carikisaadiField = value;
                    this.RaisePropertyChanged("carikisaadi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string takas_aciklama {
                get {
                    return this.takas_aciklamaField;
                }
                set {
                    this.takas_aciklamaField = value;
                    this.RaisePropertyChanged("takas_aciklama");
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
            public string karekodbilgi {
                get {
                    return this.karekodbilgiField;
                }
                set {
                    this.karekodbilgiField = value;
                    this.RaisePropertyChanged("karekodbilgi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int fatura_id {
                get {
                    return this.fatura_idField;
                }
                set {
                    this.fatura_idField = value;
                    this.RaisePropertyChanged("fatura_id");
                }
            }
                public class ColumnNames {
                    public const string id="id";

                    public const string carikisaadi="carikisaadi";

                    public const string takas_aciklama="takas_aciklama";

                    public const string takas_tipi="takas_tipi";

                    public const string islem_sahibi="islem_sahibi";

                    public const string karekodbilgi="karekodbilgi";

                    public const string fatura_id="fatura_id";
                }
            }

    #pragma warning restore 1591
}
