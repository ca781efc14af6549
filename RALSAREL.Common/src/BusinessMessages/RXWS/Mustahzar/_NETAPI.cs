/*
 * Request and response contracts for product lookups, mostly keyed by an int UrunId, plus the row
 * types that responses carry in lists or arrays. Several responses pass RXWS integration types
 * through unchanged in yanit. One row type, esgrupliste_stok, adds stock, price and display
 * members and computes kar_oran on each read from two of its amounts. Members that lack
 * [DataMember] stay out of the message under DataContractSerializer.
 */
namespace RALSAREL.Common.BusinessMessages.RXWS.Mustahzar
{
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using RALSAREL.Entegration.RXWSEntegration.RXWS;

    [DataContract]
    public class MustahzarEsdegerGrupStokRequest : BaseBusinessRequest
    {
        [DataMember]
        public string esdeger_grup { get; set; }

        [DataMember]
        public int urun_id { get; set; }

        /// <summary>
        /// A double, unlike the decimal amounts in the response rows; this class does no conversion
        /// between them.
        /// </summary>
        [DataMember]
        public double eczaci_indirim { get; set; }
    }

    [DataContract]
    public class MustahzarEsdegerGrupStokResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Null if the sender leaves it unset; otherwise it holds one esgrupliste_stok per row, in
        /// the order sent.
        /// </summary>
        [DataMember]
        public List<esgrupliste_stok> esgrupstok_liste { get; set; }

        /// <summary>
        /// Carries the group key next to the rows; nothing in this class copies it from the
        /// request.
        /// </summary>
        [DataMember]
        public string esdeger_grup { get; set; }
    }
    
    /// <summary>
    /// Row of the group-with-stock list that wraps an esgrupliste and adds stock, date, price and
    /// display members, sent as one flat object.
    /// </summary>
    [DataContract]
    public class esgrupliste_stok
    {
        [DataMember]
        public esgrupliste Esgrup { get; set; }

        /// <summary>
        /// Nullable, so a row with no date serializes as nil instead of a default date.
        /// </summary>
        [DataMember]
        public DateTime? YakinMiad { get; set; }

        [DataMember]
        public int Stok { get; set; }

        /// <summary>
        /// Together with kar_tutar, this amount feeds the computed kar_oran below; both are plain
        /// decimals set by the sender.
        /// </summary>
        [DataMember]
        public decimal birim_envanter_tutar { get; set; }

        [DataMember]
        public decimal kar_tutar { get; set; }

        [DataMember]
        public string raf_yeri { get; set; }

        /// <summary>
        /// Read-only member computed on each get from the two amounts below; serialization emits
        /// the value and the private setter ignores any value sent back.
        /// </summary>
        [DataMember]
        public string kar_oran
        {
            // Builds the text on every get with nothing cached, so a change to either amount shows
            // at once.
            get
            {
                // The denominator is the sum of both amounts, not birim_envanter_tutar alone.
                var net_tutar = (birim_envanter_tutar + kar_tutar);
                // A zero sum yields an empty number instead of a DivideByZeroException. Example:
                // amounts 80 and 20 give 20/100*100 = 20; amounts 2 and 1 give 1/3*100 = 33.33,
                // which Convert.ToInt32 rounds to 33; amounts 7 and 1 give the midpoint 12.5,
                // which rounds to the even 12.
                var kar_oran = net_tutar == 0 ? "" : Convert.ToInt32((this.kar_tutar / net_tutar) * 100).ToString();
                // The prefix is always added, so the zero case returns "% " and a ratio of 20
                // returns "% 20".
                return "% " + kar_oran;
            }
            private set { }
        }

        /// <summary>
        /// The three Display strings are kept apart from the decimal KamuFiyat, FiyatFarki and
        /// KamuOdenen below; this class formats neither from the other, so senders must fill both.
        /// </summary>
        [DataMember]
        public string KamuFiyatDisplay { get; set; }

        [DataMember]
        public string FarkDisplay { get; set; }

        [DataMember]
        public string KamuOdenenDisplay { get; set; }

        [DataMember]
        public decimal KamuFiyat { get; set; }

        [DataMember]
        public decimal FiyatFarki { get; set; }

        [DataMember]
        public decimal KamuOdenen { get; set; }

        [DataMember]
        public string UrunAdi { get; set; }

        [DataMember]
        public string UrunBarkod { get; set; }

        /// <summary>
        /// Product id of this row, set independently of Esgrup.
        /// </summary>
        [DataMember]
        public int urun_id { get; set; }

        [DataMember]
        public decimal EczaneFiyat { get; set; }
    }

    [DataContract]
    public class MustahzarEsdegerHepsiRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarEsdegerHepsiResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Null when no list is sent; each item is a MustahzarEsdegerObject.
        /// </summary>
        [DataMember]
        public List<MustahzarEsdegerObject> UrunList { get; set; }
    }

    /// <summary>
    /// Flat list row that mixes text columns with decimal prices, an int Stok and an int ParaBirim.
    /// </summary>
    [DataContract]
    public class MustahzarEsdegerObject
    {
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public string Firma { get; set; }

        [DataMember]
        public string Urun { get; set; }

        [DataMember]
        public string Durum { get; set; }

        [DataMember]
        public string Form { get; set; }

        [DataMember]
        public decimal Fiyat { get; set; }

        [DataMember]
        public decimal KamuFiyat { get; set; }

        [DataMember]
        public int Stok { get; set; }

        /// <summary>
        /// An int here, while MustahzarTumVerilerResponse carries ParaBirimi as a string; this file
        /// has no mapping between the two.
        /// </summary>
        [DataMember]
        public int ParaBirim { get; set; }

    }
    [DataContract]
    public class MustahzarEsdegerRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        /// <summary>
        /// An int selector whose meaning this class does not define; unset means 0.
        /// </summary>
        [DataMember]
        public int Tur { get; set; }
    }

    [DataContract]
    public class MustahzarEsdegerResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<mustahzar> MustahzarList { get; set; }
    }

    [DataContract]
    public class MustahzarEtkinveYardimciMaddelerRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarEtkinveYardimciMaddelerResponse : BaseBusinessResponse
    {
        [DataMember]
        public mustahzar_emyrd yanit { get; set; }
    }

    [DataContract]
    public class MustahzarFiyatlarRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarFiyatlarResponse : BaseBusinessResponse
    {
        /// <summary>
        /// A public field rather than a property; DataMember serializes fields and properties
        /// alike.
        /// </summary>
        [DataMember]
        public arr_mustahzar_fiyat yanit;
    }

    [DataContract]
    public class MustahzarGruplarRequest : BaseBusinessRequest
    {
        [DataMember]
        public int Olcu { get; set; }

        [DataMember]
        public string AtcKod { get; set; }
    }

    [DataContract]
    public class MustahzarGruplarResponse : BaseBusinessResponse
    {
        /// <summary>
        /// An array of duzey/ad pairs, while Atc is a single pair; either one may arrive null.
        /// </summary>
        [DataMember]
        public GrupDuzeyAd[] Fmg { get; set; }

        [DataMember]
        public GrupDuzeyAd Atc { get; set; }
    }

    /// <summary>
    /// Plain pair of strings that MustahzarGruplarResponse uses for both its array member and its
    /// single member.
    /// </summary>
    [DataContract]
    public class GrupDuzeyAd
    {
        [DataMember]
        public string duzey { get; set; }

        [DataMember]
        public string ad { get; set; }
    }

    [DataContract]
    public class MustahzarIcd10Request : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarIcd10Response : BaseBusinessResponse
    {
        [DataMember]
        public arr_kodtanimid yanit { get; set; }
    }

    [DataContract]
    public class MustahzarIcerikRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarIcerikResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Returned as raw text; this contract does no parsing of it.
        /// </summary>
        [DataMember]
        public string yanit { get; set; }
    }

    [DataContract]
    public class MustahzarProspectusKubKtBaslikRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        /// <summary>
        /// MustahzarProspectusKubKtBaslikRequest has the same member; in both classes it defaults
        /// to 0 when unset.
        /// </summary>
        [DataMember]
        public int proskubkt { get; set; }
    }

    [DataContract]
    public class MustahzarProspectusKubKtBaslikResponse : BaseBusinessResponse
    {
        [DataMember]
        public arr_proskubkt_baslik yanit;
    }

    [DataContract]
    public class MustahzarProspectusKubKtRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public int proskubkt { get; set; }

        /// <summary>
        /// An int position that is 0 when unset; nothing here checks its range.
        /// </summary>
        [DataMember]
        public int index { get; set; }
    }

    [DataContract]
    public class MustahzarProspectusKubKtResponse : BaseBusinessResponse
    {
        /// <summary>
        /// A public field that is serialized like the properties; the text arrives unparsed.
        /// </summary>
        [DataMember]
        public string yanit;
    }

    [DataContract]
    public class MustahzarResimRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarResimResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Carried as a string; any encoding is left to the code that fills it.
        /// </summary>
        [DataMember]
        public string ResimData { get; set; }
    }

    [DataContract]
    public class MustahzarSutTekRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public int Tur { get; set; }
    }

    [DataContract]
    public class MustahzarSutTekResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Has no [DataMember], so DataContractSerializer omits it and the receiving side sees
        /// null.
        /// </summary>
        public string result { get; set; }
    }

    [DataContract]
    public class MustahzarSutRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarSutResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Only ayakta is marked [DataMember]; yatan, ozet and ek2Icd below are left out of the
        /// serialized message and arrive null.
        /// </summary>
        [DataMember]
        public string ayakta { get; set; }

        public string yatan { get; set; }

        public string ozet { get; set; }

        public string ek2Icd { get; set; }
    }

    [DataContract]
    public class MustahzarTemelBilgilerRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarTemelBilgilerResponse : BaseBusinessResponse
    {
        [DataMember]
        public mustahzar_bilgiler yanit { get; set; }
    }

    [DataContract]
    public class MustahzarTumVerilerRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        /// <summary>
        /// A decimal member sent along with UrunId; this class applies no range check to it.
        /// </summary>
        [DataMember]
        public decimal Eind { get; set; }
    }

    [DataContract]
    public class MustahzarTumVerilerResponse : BaseBusinessResponse
    {
        /// <summary>
        /// A list of database row objects from the Objects.DataBaseTypes namespace, sent next to
        /// the RXWS yanit result.
        /// </summary>
        [DataMember]
        public List<RALSAREL.Common.Objects.DataBaseTypes.rx_tbl_mustetiket> EtiketBilgiList { get; set; }

        /// <summary>
        /// A bool, so it reads false both when sent as false and when left out.
        /// </summary>
        [DataMember]
        public bool YurtDisi { get; set; }

        [DataMember]
        public mustahzar_tumveriler_sonuc yanit { get; set; }

        /// <summary>
        /// A string, unlike the int ParaBirim member of MustahzarEsdegerObject.
        /// </summary>
        [DataMember]
        public string ParaBirimi { get; set; }
    }

    [DataContract]
    public class MustahzarUyarilarRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }

    [DataContract]
    public class MustahzarUyarilarResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<onemgrup_arrstr> yanit { get; set; }
    }

    [DataContract]
    public class SgkEtkinKodMustahzarRequest : BaseBusinessRequest
    {
        [DataMember]
        public string SgkEtkinKod { get; set; }
    }

    [DataContract]
    public class SgkEtkinKodMustahzarResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Ids as ints; an empty list and a null list stay distinct on the wire.
        /// </summary>
        [DataMember]
        public List<int> UrunIdList { get; set; }
    }
}
