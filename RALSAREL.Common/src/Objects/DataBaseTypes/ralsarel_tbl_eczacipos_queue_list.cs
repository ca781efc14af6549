namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_eczacipos_queue_list : DataBaseTypes
    {
        private int idField;
        public int satis_fatura_idField;
        public Int64 invoiceid_postField;
        public System.DateTime date_postField;
        public Int64 pospaymentid_postField;
        public bool finishedField;
        public decimal totalamountField;
        public string currentidentifierField;
        public string currentfirstnameField;
        public string currentlastnameField;
        public string currentcityField;
        public string currentdistrictField;
        public string currentemailField;
        public string currenttitleField;
        public string currenttaxofficecodeField;
        public string recsourceField;
        public System.Nullable<decimal> cashamountField;
        public System.Nullable<decimal> creditcardfirstamountField;
        public System.Nullable<decimal> creditcardsecondamountField;
        public System.Nullable<decimal> openaccountamountField;
        public string explanationField;
        public string currentidentifier_postField;
        public string currentfirstname_postField;
        public string currentlastname_postField;
        public decimal totalamount_postField;
        public string statusField;
        public string terminalserialnumberField;
        public System.DateTime updatedateField;
        public string documentnoField;
        public decimal paraustuField;
        public string islemaciklamaField;
        public bool lockedField;
        public decimal efttransferamountField;
        public int cari_idField;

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
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal paraustu
        {
            get
            {
                return this.paraustuField;
            }
            set
            {
                this.paraustuField = value;
                RaisePropertyChanged("paraustu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Int64 invoiceid_post
        {
            get
            {
                return this.invoiceid_postField;
            }
            set
            {
                this.invoiceid_postField = value;
                RaisePropertyChanged("invoiceid_post");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime date_post
        {
            get
            {
                return this.date_postField;
            }
            set
            {
                this.date_postField = value;
                RaisePropertyChanged("date_post");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Int64 pospaymentid_post
        {
            get
            {
                return this.pospaymentid_postField;
            }
            set
            {
                this.pospaymentid_postField = value;
                RaisePropertyChanged("pospaymentid_post");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentidentifier_post
        {
            get
            {
                return this.currentidentifier_postField;
            }
            set
            {
                this.currentidentifier_postField = value;
                RaisePropertyChanged("currentidentifier_post");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentfirstname_post
        {
            get
            {
                return this.currentfirstname_postField;
            }
            set
            {
                this.currentfirstname_postField = value;
                RaisePropertyChanged("currentfirstname_post");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentlastname_post
        {
            get
            {
                return this.currentlastname_postField;
            }
            set
            {
                this.currentlastname_postField = value;
                RaisePropertyChanged("currentlastname_post");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal totalamount_post
        {
            get
            {
                return this.totalamount_postField;
            }
            set
            {
                this.totalamount_postField = value;
                RaisePropertyChanged("totalamount_post");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal totalamount
        {
            get
            {
                return this.totalamountField;
            }
            set
            {
                this.totalamountField = value;
                RaisePropertyChanged("totalamount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentidentifier
        {
            get
            {
                return this.currentidentifierField;
            }
            set
            {
                this.currentidentifierField = value;
                RaisePropertyChanged("currentidentifier");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentfirstname
        {
            get
            {
                return this.currentfirstnameField;
            }
            set
            {
                this.currentfirstnameField = value;
                RaisePropertyChanged("currentfirstname");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentlastname
        {
            get
            {
                return this.currentlastnameField;
            }
            set
            {
                this.currentlastnameField = value;
                RaisePropertyChanged("currentlastname");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentcity
        {
            get
            {
                return this.currentcityField;
            }
            set
            {
                this.currentcityField = value;
                RaisePropertyChanged("currentcity");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentdistrict
        {
            get
            {
                return this.currentdistrictField;
            }
            set
            {
                this.currentdistrictField = value;
                RaisePropertyChanged("currentdistrict");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currentemail
        {
            get
            {
                return this.currentemailField;
            }
            set
            {
                this.currentemailField = value;
                RaisePropertyChanged("currentemail");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currenttitle
        {
            get
            {
                return this.currenttitleField;
            }
            set
            {
                this.currenttitleField = value;
                RaisePropertyChanged("currenttitle");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currenttaxofficecode
        {
            get
            {
                return this.currenttaxofficecodeField;
            }
            set
            {
                this.currenttaxofficecodeField = value;
                RaisePropertyChanged("currenttaxofficecode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recsource
        {
            get
            {
                return this.recsourceField;
            }
            set
            {
                this.recsourceField = value;
                RaisePropertyChanged("recsource");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<decimal> cashamount
        {
            get
            {
                return this.cashamountField;
            }
            set
            {
                this.cashamountField = value;
                RaisePropertyChanged("cashamount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<decimal> creditcardfirstamount
        {
            get
            {
                return this.creditcardfirstamountField;
            }
            set
            {
                this.creditcardfirstamountField = value;
                RaisePropertyChanged("creditcardfirstamount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<decimal> creditcardsecondamount
        {
            get
            {
                return this.creditcardsecondamountField;
            }
            set
            {
                this.creditcardsecondamountField = value;
                RaisePropertyChanged("creditcardsecondamount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<decimal> openaccountamount
        {
            get
            {
                return this.openaccountamountField;
            }
            set
            {
                this.openaccountamountField = value;
                RaisePropertyChanged("openaccountamount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string explanation
        {
            get
            {
                return this.explanationField;
            }
            set
            {
                this.explanationField = value;
                RaisePropertyChanged("explanation");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
                RaisePropertyChanged("status");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool finished
        {
            get
            {
                return this.finishedField;
            }
            set
            {
                this.finishedField = value;
                RaisePropertyChanged("finished");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime updatedate
        {
            get
            {
                return this.updatedateField;
            }
            set
            {
                this.updatedateField = value;
                RaisePropertyChanged("updatedate");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string terminalserialnumber
        {
            get
            {
                return this.terminalserialnumberField;
            }
            set
            {
                this.terminalserialnumberField = value;
                RaisePropertyChanged("terminalserialnumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string documentno
        {
            get
            {
                return this.documentnoField;
            }
            set
            {
                this.documentnoField = value;
                RaisePropertyChanged("documentno");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islemaciklama
        {
            get
            {
                return this.islemaciklamaField;
            }
            set
            {
                this.islemaciklamaField = value;
                RaisePropertyChanged("islemaciklama");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool locked
        {
            get
            {
                return this.lockedField;
            }
            set
            {
                this.lockedField = value;
                RaisePropertyChanged("locked");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal efttransferamount
        {
            get
            {
                return this.efttransferamountField;
            }
            set
            {
                this.efttransferamountField = value;
                RaisePropertyChanged("efttransferamount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get
            {
                return this.cari_idField;
            }
            set
            {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string paraustu = "paraustu";

            public const string totalamount = "totalamount";
            public const string currentidentifier = "currentidentifier";

            public const string currentfirstname = "currentfirstname";
            public const string currentlastname = "currentlastname";
            public const string currentcity = "currentcity";
            public const string currentdistrict = "currentdistrict";
            public const string currentemail = "currentemail";
            public const string currenttitle = "currenttitle";
            public const string currenttaxofficecode = "currenttaxofficecode";
            public const string recsource = "recsource";
            public const string cashamount = "cashamount";
            public const string creditcardfirstamount = "creditcardfirstamount";
            public const string creditcardsecondamount = "creditcardsecondamount";
            public const string openaccountamount = "openaccountamount";
            public const string explanation = "explanation";
            public const string invoiceid_post = "invoiceid_post";
            public const string date_post = "date_post";
            public const string totalamount_post = "totalamount_post";
            public const string currentidentifier_post = "currentidentifier_post";
            public const string currentfirstname_post = "currentfirstname_post";
            public const string currentlastname_post = "currentlastname_post";
            public const string pospaymentid_post = "pospaymentid_post";
            public const string status = "status";
            public const string finished = "finished";
            public const string terminalserialnumber = "terminalserialnumber";
            public const string updatedate = "updatedate";
            public const string documentno = "documentno";
            public const string aciklama = "aciklama";
            public const string locked = "locked";
            public const string efttransferamount = "efttransferamount";
            public const string cari_id = "cari_id";
        }
    }
}
