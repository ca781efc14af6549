/*
 * Row type for a sales return invoice line that exposes only urun_id, using the same backing-field
 * and RaisePropertyChanged pattern as the other rows; urun_id is 0 until set.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A line of a sales return invoice (fun_satis_iade_fatura_kalem_select_all).
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_satis_iade_fatura_kalem : DataBaseTypes
    {
        private int urun_idField;
        public int urun_id { get { return this.urun_idField; } set { this.urun_idField = value; this.RaisePropertyChanged("urun_id"); } }
    }
}
