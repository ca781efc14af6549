/*
 * Row type for a current-account note, serialized by XmlSerializer under the shared
 * message-library namespace. Each property stores its value in a private backing field and then
 * calls RaisePropertyChanged with its own name, so each string must be changed along with its
 * property name.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A note on a current account (patient); uyari_not marks notes shown as a warning.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_cari_notlar : DataBaseTypes
    {
        private int idField;
        public int id { get { return this.idField; } set { this.idField = value; this.RaisePropertyChanged("id"); } }

        private string cari_notField;
        public string cari_not { get { return this.cari_notField; } set { this.cari_notField = value; this.RaisePropertyChanged("cari_not"); } }

        private DateTime kayit_tarihiField;
        /// <summary>
        /// When unset it is DateTime.MinValue, not null.
        /// </summary>
        public DateTime kayit_tarihi { get { return this.kayit_tarihiField; } set { this.kayit_tarihiField = value; this.RaisePropertyChanged("kayit_tarihi"); } }

        private int cari_idField;
        /// <summary>
        /// An int link to the account that is 0 until set.
        /// </summary>
        public int cari_id { get { return this.cari_idField; } set { this.cari_idField = value; this.RaisePropertyChanged("cari_id"); } }

        private int kullanici_idField;
        public int kullanici_id { get { return this.kullanici_idField; } set { this.kullanici_idField = value; this.RaisePropertyChanged("kullanici_id"); } }

        private bool uyari_notField;
        /// <summary>
        /// Defaults to false, so a new note stays a plain note until it is marked.
        /// </summary>
        public bool uyari_not { get { return this.uyari_notField; } set { this.uyari_notField = value; this.RaisePropertyChanged("uyari_not"); } }
    }
}
