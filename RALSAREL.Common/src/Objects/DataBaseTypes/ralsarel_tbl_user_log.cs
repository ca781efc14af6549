/*
 * Holds one user log row as eleven properties built the same way. Each has a private backing
 * field, which binary serialization stores under the field's name, and a public property that
 * XmlSerializer writes as an element named after the property. Every setter assigns first and then
 * calls RaisePropertyChanged, so a handler already reads the new value. It raises even when the
 * value is unchanged.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// One user operation log row, written by fun_user_log_insert.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_user_log : DataBaseTypes
    {
        private int user_idField;
        public int user_id { get { return this.user_idField; } set { this.user_idField = value; this.RaisePropertyChanged("user_id"); } }

        /// <summary>
        /// An unset DateTime is DateTime.MinValue. log_date and log_time are separate values, and
        /// nothing here keeps them consistent.
        /// </summary>
        private DateTime log_dateField;
        public DateTime log_date { get { return this.log_dateField; } set { this.log_dateField = value; this.RaisePropertyChanged("log_date"); } }

        private int operation_typeField;
        public int operation_type { get { return this.operation_typeField; } set { this.operation_typeField = value; this.RaisePropertyChanged("operation_type"); } }

        private int target_idField;
        public int target_id { get { return this.target_idField; } set { this.target_idField = value; this.RaisePropertyChanged("target_id"); } }

        /// <summary>
        /// The string members stay null until set, and XmlSerializer then leaves their elements
        /// out. The int, decimal, DateTime and bool members are always written, as 0, 0, MinValue
        /// or false when never set.
        /// </summary>
        private string transaction_nameField;
        public string transaction_name { get { return this.transaction_nameField; } set { this.transaction_nameField = value; this.RaisePropertyChanged("transaction_name"); } }

        private string aciklamaField;
        public string aciklama { get { return this.aciklamaField; } set { this.aciklamaField = value; this.RaisePropertyChanged("aciklama"); } }

        private DateTime log_timeField;
        public DateTime log_time { get { return this.log_timeField; } set { this.log_timeField = value; this.RaisePropertyChanged("log_time"); } }

        private string obj_nameField;
        public string obj_name { get { return this.obj_nameField; } set { this.obj_nameField = value; this.RaisePropertyChanged("obj_name"); } }

        private decimal obj_priceField;
        public decimal obj_price { get { return this.obj_priceField; } set { this.obj_priceField = value; this.RaisePropertyChanged("obj_price"); } }

        private string otherField;
        public string other { get { return this.otherField; } set { this.otherField = value; this.RaisePropertyChanged("other"); } }

        private bool pasifField;
        public bool pasif { get { return this.pasifField; } set { this.pasifField = value; this.RaisePropertyChanged("pasif"); } }
    }
}
