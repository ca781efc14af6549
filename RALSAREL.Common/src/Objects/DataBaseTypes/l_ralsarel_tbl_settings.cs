#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class l_ralsarel_tbl_settings : DataBaseTypes {
        
        private string labelPrinterNameField;
        
        private string receiptPrinterNameField;
        
        private bool labelPrinterFontAppliedField;
        
        private bool receiptPrinterFontAppliedField;
        
        private string printerNameField;
        
        private long checksumField;
        
        private long receiptPrinterTypeField;
        
        private string user_keyField;
        
        private long labelPrinterTypeField;

        private bool rxRuntimeDbDownloadedField;
        private string downloadCacheField;
        private int rxRuntimeDbCompletedOrderField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LabelPrinterName {
            get {
                return this.labelPrinterNameField;
            }
            set {
                this.labelPrinterNameField = value;
                this.RaisePropertyChanged("LabelPrinterName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReceiptPrinterName {
            get {
                return this.receiptPrinterNameField;
            }
            set {
                this.receiptPrinterNameField = value;
                this.RaisePropertyChanged("ReceiptPrinterName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool LabelPrinterFontApplied {
            get {
                return this.labelPrinterFontAppliedField;
            }
            set {
                this.labelPrinterFontAppliedField = value;
                this.RaisePropertyChanged("LabelPrinterFontApplied");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ReceiptPrinterFontApplied {
            get {
                return this.receiptPrinterFontAppliedField;
            }
            set {
                this.receiptPrinterFontAppliedField = value;
                this.RaisePropertyChanged("ReceiptPrinterFontApplied");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
                this.RaisePropertyChanged("PrinterName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
                this.RaisePropertyChanged("checksum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ReceiptPrinterType {
            get {
                return this.receiptPrinterTypeField;
            }
            set {
                this.receiptPrinterTypeField = value;
                this.RaisePropertyChanged("ReceiptPrinterType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string user_key {
            get {
                return this.user_keyField;
            }
            set {
                this.user_keyField = value;
                this.RaisePropertyChanged("user_key");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long LabelPrinterType {
            get {
                return this.labelPrinterTypeField;
            }
            set {
                this.labelPrinterTypeField = value;
                this.RaisePropertyChanged("LabelPrinterType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool RxRuntimeDbDownloaded
        {
            get => rxRuntimeDbDownloadedField;
            set
            {
                rxRuntimeDbDownloadedField = value;
                this.RaisePropertyChanged("RxRuntimeDbDownloaded");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DownloadCache
        {
            get => downloadCacheField;
            set
            {
                downloadCacheField = value;
                this.RaisePropertyChanged("DownloadCache");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int RxRuntimeDbCompletedOrder
        {
            get => rxRuntimeDbCompletedOrderField;
            set
            {
                rxRuntimeDbCompletedOrderField = value;
                this.RaisePropertyChanged("RxRuntimeDbCompletedOrder");
            }
        }

        public l_ralsarel_tbl_settings() {}

        public class ColumnNames {
            public const string LabelPrinterName = "LabelPrinterName";
            
            public const string ReceiptPrinterName = "ReceiptPrinterName";
            
            public const string LabelPrinterFontApplied = "LabelPrinterFontApplied";
            
            public const string ReceiptPrinterFontApplied = "ReceiptPrinterFontApplied";
            
            public const string PrinterName = "PrinterName";
            
            public const string checksum = "checksum";
            
            public const string ReceiptPrinterType = "ReceiptPrinterType";
            
            public const string user_key = "user_key";
            
            public const string LabelPrinterType = "LabelPrinterType";

            public const string RxRuntimeDbDownloaded = "RxRuntimeDbDownloaded";

            public const string DownloadCache = "DownloadCache";

            public const string RxRuntimeDbCompletedOrder = "RxRuntimeDbCompletedOrder";
        }
    }
}
#pragma warning restore 1591
