namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tmp_kdv_detay : DataBaseTypes
    {
        
        private decimal kdv_oranField;
        
        private decimal burut_satir_tutariField;
        
        private decimal kdv_tutarField;
        
        private int fatura_turuField;
        
        private int idField;
        
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_oran
        {
            get
            {
                return this.kdv_oranField;
            }
            set
            {
                this.kdv_oranField = value;
                this.RaisePropertyChanged("kdv_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal burut_satir_tutari
        {
            get
            {
                return this.burut_satir_tutariField;
            }
            set
            {
                this.burut_satir_tutariField = value;
                this.RaisePropertyChanged("burut_satir_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar
        {
            get
            {
                return this.kdv_tutarField;
            }
            set
            {
                this.kdv_tutarField = value;
                this.RaisePropertyChanged("kdv_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_turu
        {
            get
            {
                return this.fatura_turuField;
            }
            set
            {
                this.fatura_turuField = value;
                this.RaisePropertyChanged("fatura_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }

        public class ColumnNames
        {
            public const string kdv_oran = "kdv_oran";
            public const string burut_satir_tutari = "burut_satir_tutari";
            public const string kdv_tutar = "kdv_tutar";
            public const string fatura_turu = "fatura_turu";
            public const string id = "id";
        }
    }
}
