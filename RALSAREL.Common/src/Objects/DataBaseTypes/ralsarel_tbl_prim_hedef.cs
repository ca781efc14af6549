/*
 * Row type of a bonus target: an int id and an xml string, with the usual backing fields and
 * RaisePropertyChanged calls.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A bonus target; its settings are kept as xml.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_prim_hedef : DataBaseTypes
    {
        private int idField;
        public int id { get { return this.idField; } set { this.idField = value; this.RaisePropertyChanged("id"); } }

        private string xmlField;
        /// <summary>
        /// Kept as plain text; nothing in this class parses or checks it, and it is null until set.
        /// </summary>
        public string xml { get { return this.xmlField; } set { this.xmlField = value; this.RaisePropertyChanged("xml"); } }
    }
}
