namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Product measure (olcu) of a drug group code, from fun_urun_olcu_list_with_fmg.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_mustahzar_fmg : DataBaseTypes
    {
        private int olcuField;
        public int olcu { get { return this.olcuField; } set { this.olcuField = value; this.RaisePropertyChanged("olcu"); } }
    }
}
