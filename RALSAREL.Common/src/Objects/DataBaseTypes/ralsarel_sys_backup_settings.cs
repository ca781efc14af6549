using System;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_sys_backup_settings : DataBaseTypes
    {
        
        private int settings_idField;
        
        private int yedekleme_periyotField;
        
        private decimal yedekleme_baslangicField;
        
        private string yedekleme_path_1Field;
        
        private string yedekleme_path_2Field;
        
        private System.DateTime son_otomatik_yedeklemeField;
        
        private bool yedekleme_2_ag_uzeriField;

        private bool yedekleme_1_ag_uzeriField;

        private bool otomatik_yedekle_kullaniciyi_uyarField;

        private string otomatik_yedekle_bilgisayar_isimlerField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int settings_id
        {
            get
            {
                return this.settings_idField;
            }
            set
            {
                this.settings_idField = value;
                RaisePropertyChanged("settings_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yedekleme_periyot
        {
            get
            {
                return this.yedekleme_periyotField;
            }
            set
            {
                this.yedekleme_periyotField = value;
                RaisePropertyChanged("yedekleme_periyot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal yedekleme_baslangic
        {
            get
            {
                return this.yedekleme_baslangicField;
            }
            set
            {
                this.yedekleme_baslangicField = value;
                RaisePropertyChanged("yedekleme_baslangic");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yedekleme_path_1
        {
            get
            {
                return this.yedekleme_path_1Field;
            }
            set
            {
                this.yedekleme_path_1Field = value;
                RaisePropertyChanged("yedekleme_path_1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yedekleme_path_2
        {
            get
            {
                return this.yedekleme_path_2Field;
            }
            set
            {
                this.yedekleme_path_2Field = value;
                RaisePropertyChanged("yedekleme_path_2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime son_otomatik_yedekleme
        {
            get
            {
                return this.son_otomatik_yedeklemeField;
            }
            set
            {
                this.son_otomatik_yedeklemeField = value;
                RaisePropertyChanged("son_otomatik_yedekleme");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool yedekleme_2_ag_uzeri
        {
            get
            {
                return this.yedekleme_2_ag_uzeriField;
            }
            set
            {
                this.yedekleme_2_ag_uzeriField = value;
                RaisePropertyChanged("yedekleme_2_ag_uzeri");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool yedekleme_1_ag_uzeri
        {
            get
            {
                return this.yedekleme_1_ag_uzeriField;
            }
            set
            {
                this.yedekleme_1_ag_uzeriField = value;
                RaisePropertyChanged("yedekleme_1_ag_uzeri");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool otomatik_yedekle_kullaniciyi_uyar
        {
            get
            {
                return this.otomatik_yedekle_kullaniciyi_uyarField;
            }
            set
            {
                this.otomatik_yedekle_kullaniciyi_uyarField = value;
                RaisePropertyChanged("otomatik_yedekle_kullaniciyi_uyar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string otomatik_yedekle_bilgisayar_isimler
        {
            get
            {
                return this.otomatik_yedekle_bilgisayar_isimlerField;
            }
            set
            {
                this.otomatik_yedekle_bilgisayar_isimlerField = value;
                RaisePropertyChanged("otomatik_yedekle_bilgisayar_isimler");
            }
        }

        public class ColumnNames
        {
            public const string settings_id = "settings_id";
            public const string yedekleme_periyot = "yedekleme_periyot";
            public const string yedekleme_baslangic = "yedekleme_baslangic";
            public const string yedekleme_path_1 = "yedekleme_path_1";
            public const string yedekleme_path_2 = "yedekleme_path_2";
            public const string son_otomatik_yedekleme = "son_otomatik_yedekleme";
            public const string yedekleme_2_ag_uzeri = "yedekleme_2_ag_uzeri";
            public const string yedekleme_1_ag_uzeri = "yedekleme_1_ag_uzeri";
            public const string otomatik_yedekle_kullaniciyi_uyar = "otomatik_yedekle_kullaniciyi_uyar";
            public const string otomatik_yedekle_bilgisayar_isimler = "otomatik_yedekle_bilgisayar_isimler";
        }
    }
}
