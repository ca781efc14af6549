using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tbl_hasta_sms_gonderilen : DataBaseTypes
    {

        #region METHODS
        public class ColumnNames
        { public  const string id = "id"; public  const string hasta_id = "hasta_id"; public  const string sms_tarihi = "sms_tarihi"; public  const string sms_turu = "sms_turu"; public  const string islem_no = "islem_no"; public  const string sms_text = "sms_text"; public  const string tel = "tel"; public  const string rapor_no = "rapor_no"; public  const string islem_turu = "islem_turu"; public  const string isaretleyen_user_id = "isaretleyen_user_id";}
        #endregion

        private int idField;

        private int hasta_idField;

        private System.DateTime sms_tarihiField;

        private int sms_turuField;

        private int islem_noField;

        private string sms_textField;

        private string telField;

        private string rapor_noField;

        private int islem_turuField;

        private int isaretleyen_user_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime sms_tarihi
        {
            get
            {
                return this.sms_tarihiField;
            }
            set
            {
                this.sms_tarihiField = value;
                RaisePropertyChanged("sms_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sms_turu
        {
            get
            {
                return this.sms_turuField;
            }
            set
            {
                this.sms_turuField = value;
                RaisePropertyChanged("sms_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_no
        {
            get
            {
                return this.islem_noField;
            }
            set
            {
                this.islem_noField = value;
                RaisePropertyChanged("islem_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sms_text
        {
            get
            {
                return this.sms_textField;
            }
            set
            {
                this.sms_textField = value;
                RaisePropertyChanged("sms_text");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel
        {
            get
            {
                return this.telField;
            }
            set
            {
                this.telField = value;
                RaisePropertyChanged("tel");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_no
        {
            get
            {
                return this.rapor_noField;
            }
            set
            {
                this.rapor_noField = value;
                RaisePropertyChanged("rapor_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_turu
        {
            get
            {
                return this.islem_turuField;
            }
            set
            {
                this.islem_turuField = value;
                RaisePropertyChanged("islem_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int isaretleyen_user_id
        {
            get
            {
                return this.isaretleyen_user_idField;
            }
            set
            {
                this.isaretleyen_user_idField = value;
                RaisePropertyChanged("isaretleyen_user_id");
            }
        }
    }
}
