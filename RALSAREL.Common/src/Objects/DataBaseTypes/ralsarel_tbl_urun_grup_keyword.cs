/*
 * Holds one keyword row as an id and a text, for XML and binary serialization. Each setter stores
 * the value first and then calls RaisePropertyChanged with the property's own name, so a handler
 * already reads the new value. It raises even when the value is unchanged.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A product group keyword. Setting madde raises PropertyChanged("madde"), which AnahtarKelime uses.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_urun_grup_keyword : DataBaseTypes
    {
        private int idField;
        public int id { get { return this.idField; } set { this.idField = value; this.RaisePropertyChanged("id"); } }

        private string maddeField;
        public string madde { get { return this.maddeField; } set { this.maddeField = value; this.RaisePropertyChanged("madde"); } }
    }
}
