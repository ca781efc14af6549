/*
 * Defines a data-contract request made of header values, a collection of TskReceteIlac lines, and
 * ralsarel_tbl_qr_kod lists at both the header and the line level. The constructors create empty
 * collections so callers can add items at once. Almost every value is a string, including amounts,
 * dates and identifiers, so parsing and formatting are left to the code that fills or reads the
 * object. No property validates, derives or cross-checks another.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class TskRecete : BaseBusinessRequest
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor when it builds an instance, so
        /// after deserialization Ilaclar and Karekodlar are null unless the incoming data contains
        /// them.
        /// </summary>
        public TskRecete()
        {
            Ilaclar = new ObservableCollection<TskReceteIlac>();
            Karekodlar = new System.Collections.Generic.List<ralsarel_tbl_qr_kod>();
        }

        [DataMember]
        public string ReceteTipi { get; set; }

        [DataMember]
        public string HastaAdi { get; set; }

        [DataMember]
        public string TCKN { get; set; }

        [DataMember]
        public string DogumTarihi { get; set; }

        [DataMember]
        public string SicilNo { get; set; }

        [DataMember]
        public string AyaktaYatan { get; set; }

        [DataMember]
        public string DrDiplNo { get; set; }

        [DataMember]
        public string ProtokolNo { get; set; }

        [DataMember]
        public string UzmanlikDaliID { get; set; }

        [DataMember]
        public string UzmanlikDali { get; set; }

        [DataMember]
        public string YanDalUzmanlikID { get; set; }

        [DataMember]
        public string YanDalUzmanlik { get; set; }

        /// <summary>
        /// ReceteTrh and IlacVerTrh are plain strings, so their format is whatever the sender wrote
        /// and nothing here parses or compares them.
        /// </summary>
        [DataMember]
        public string ReceteTrh { get; set; }

        [DataMember]
        public string IlacVerTrh { get; set; }

        /// <summary>
        /// AcilDurum is the only non-string header value and defaults to false when not set.
        /// </summary>
        [DataMember]
        public bool AcilDurum { get; set; }

        [DataMember]
        public string HakSahibiGrubuId { get; set; }

        [DataMember]
        public string HakSahibiGrubu { get; set; }

        [DataMember]
        public string Kurum { get; set; }

        [DataMember]
        public string HastaninYakinlikDerecesiId { get; set; }

        [DataMember]
        public string HastaninYakinlikDerecesi { get; set; }

        [DataMember]
        public string MemurunAdiSoyadi { get; set; }

        [DataMember]
        public string MemurunUnvani { get; set; }

        [DataMember]
        public string MaasMutemetligi { get; set; }

        [DataMember]
        public string Hastane { get; set; }

        [DataMember]
        public string ProvizyonNo { get; set; }

        /// <summary>
        /// The totals are strings and are not computed from Ilaclar, so nothing keeps them in step
        /// with the line amounts. A reader must parse them and choose the decimal-separator
        /// culture.
        /// </summary>
        [DataMember]
        public string ToplamIlacFiyati { get; set; }

        [DataMember]
        public string HastaKatilimPayi { get; set; }

        [DataMember]
        public string Iskonto { get; set; }

        [DataMember]
        public string ToplamKurumPayi { get; set; }

        [DataMember]
        public string Aciklamalar { get; set; }

        /// <summary>
        /// ObservableCollection raises notifications when lines are added or removed. Assigning a
        /// new collection through this setter raises none, because the class does not implement
        /// change notification.
        /// </summary>
        [DataMember]
        public ObservableCollection<TskReceteIlac> Ilaclar { get; set; }

        /// <summary>
        /// This header-level list is separate from each line's own Karekodlar, so an entry can sit
        /// in either place or both.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_qr_kod> Karekodlar { get; set; }
    }

    /// <summary>
    /// One line of a TskRecete. Quantities, doses and prices are strings, as in the header.
    /// </summary>
    public class TskReceteIlac
    {
        /// <summary>
        /// As with TskRecete, this constructor does not run under DataContractSerializer, so
        /// Karekodlar can be null after deserialization.
        /// </summary>
        public TskReceteIlac()
        {
            Karekodlar = new System.Collections.Generic.List<ralsarel_tbl_qr_kod>();
        }

        [DataMember]
        public string Barkod { get; set; }

        /// <summary>
        /// Row is a string, so ordering by it compares text: "10" sorts before "2".
        /// </summary>
        [DataMember]
        public string Row { get; set; }

        [DataMember]
        public string BarkodAdi { get; set; }

        [DataMember]
        public string Adet { get; set; }

        [DataMember]
        public string Doz11 { get; set; }

        [DataMember]
        public string Doz21 { get; set; }

        [DataMember]
        public string Muadil { get; set; }

        [DataMember]
        public string HA { get; set; }

        [DataMember]
        public string Rapor { get; set; }

        [DataMember]
        public string IlacPiyasaFiyati { get; set; }

        [DataMember]
        public string IlacKurumFiyati { get; set; }

        [DataMember]
        public string HastaPayi { get; set; }

        [DataMember]
        public string KurumPayi { get; set; }

        [DataMember]
        public List<ralsarel_tbl_qr_kod> Karekodlar { get; set; }
    }
}
