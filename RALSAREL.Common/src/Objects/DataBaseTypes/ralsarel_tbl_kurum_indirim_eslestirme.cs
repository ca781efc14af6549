/*
 * Row type that pairs an institution with a discount group and carries six decimal rates. The
 * rates come in raporlu, normal and ilac_beraberi pairs, each split into kurumsal and hkp. Each
 * setter stores the value in its backing field and then calls RaisePropertyChanged with the
 * property name, which must be renamed together with the property.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Discount rates of an institution for a discount group (fun_kurum_indirim_insert_update).
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_kurum_indirim_eslestirme : DataBaseTypes
    {
        private int idField;
        public int id { get { return this.idField; } set { this.idField = value; this.RaisePropertyChanged("id"); } }

        /// <summary>
        /// kurum_id and indirim_grup_id together name the pairing; both default to 0.
        /// </summary>
        private int kurum_idField;
        public int kurum_id { get { return this.kurum_idField; } set { this.kurum_idField = value; this.RaisePropertyChanged("kurum_id"); } }

        private int indirim_grup_idField;
        public int indirim_grup_id { get { return this.indirim_grup_idField; } set { this.indirim_grup_idField = value; this.RaisePropertyChanged("indirim_grup_id"); } }

        private bool aktifField;
        /// <summary>
        /// Defaults to false, so a row built in code stays inactive until aktif is set.
        /// </summary>
        public bool aktif { get { return this.aktifField; } set { this.aktifField = value; this.RaisePropertyChanged("aktif"); } }

        private decimal raporlu_kurumsalField;
        /// <summary>
        /// The rates are decimal, so a value such as 12.5 keeps its exact digits; each rate
        /// defaults to 0.
        /// </summary>
        public decimal raporlu_kurumsal { get { return this.raporlu_kurumsalField; } set { this.raporlu_kurumsalField = value; this.RaisePropertyChanged("raporlu_kurumsal"); } }

        private decimal raporlu_hkpField;
        public decimal raporlu_hkp { get { return this.raporlu_hkpField; } set { this.raporlu_hkpField = value; this.RaisePropertyChanged("raporlu_hkp"); } }

        private decimal normal_kurumsalField;
        /// <summary>
        /// The normal_ pair follows the same kurumsal/hkp split as the raporlu_ pair above and the
        /// ilac_beraberi_ pair below.
        /// </summary>
        public decimal normal_kurumsal { get { return this.normal_kurumsalField; } set { this.normal_kurumsalField = value; this.RaisePropertyChanged("normal_kurumsal"); } }

        private decimal normal_hkpField;
        public decimal normal_hkp { get { return this.normal_hkpField; } set { this.normal_hkpField = value; this.RaisePropertyChanged("normal_hkp"); } }

        private decimal ilac_beraberi_kurumsalField;
        public decimal ilac_beraberi_kurumsal { get { return this.ilac_beraberi_kurumsalField; } set { this.ilac_beraberi_kurumsalField = value; this.RaisePropertyChanged("ilac_beraberi_kurumsal"); } }

        private decimal ilac_beraberi_hkpField;
        public decimal ilac_beraberi_hkp { get { return this.ilac_beraberi_hkpField; } set { this.ilac_beraberi_hkpField = value; this.RaisePropertyChanged("ilac_beraberi_hkp"); } }
    }
}
