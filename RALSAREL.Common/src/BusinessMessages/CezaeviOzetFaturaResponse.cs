/*
 * Plain data-contract response that extends BaseBusinessResponse with a title, summary rows,
 * discount and tax lists, and several decimal totals. OzetFaturaOzetBilgiObject, KamuIndirimBilgi
 * and KdvBilgi are the element types of those lists. No member computes anything, so the totals
 * are only as consistent as whoever fills them in.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using System.Xml.Serialization;

namespace RALSAREL.Common.BusinessMessages
{
    [DataContract]
    public class CezaeviOzetFaturaResponse : BaseBusinessResponse
    {
        [DataMember]
        public string Baslik { get; set; }

        [DataMember]
        public List<OzetFaturaOzetBilgiObject> OzetBilgi { get; set; }

        /// <summary>
        /// Kept as one string beside the structured KdvBilgiList; nothing here ties the two
        /// together.
        /// </summary>
        [DataMember]
        public string KdvDagilim { get; set; }

        /// <summary>
        /// Decimal totals default to zero when unset, so a zero may mean never filled rather than
        /// computed.
        /// </summary>
        [DataMember]
        public decimal GenelToplam { get; set; }

        [DataMember]
        public string GenelToplamYaziyla { get; set; }

        [DataMember]
        public List<KamuIndirimBilgi> KamuIndirimList { get; set; }

        [DataMember]
        public decimal IskontoBilgi { get; set; }

        [DataMember]
        public decimal AraToplam { get; set; }

        [DataMember]
        public decimal IskontoOrani { get; set; }

        [DataMember]
        public decimal IskontoSonrasiAraToplam { get; set; }

        [DataMember]
        public decimal NetTutar { get; set; }

        [DataMember]
        public List<KdvBilgi> KdvBilgiList { get; set; }

        [DataMember]
        public decimal BrutToplam { get; set; }
    }

    [DataContract]
    public class OzetFaturaOzetBilgiObject
    {
        [DataMember]
        public string Aciklama { get; set; }

        [DataMember]
        public decimal Normal { get; set; }
        
        [DataMember]
        public decimal Raporlu { get; set; }

        [DataMember]
        public decimal IlacBeraberi { get; set; }

        /// <summary>
        /// Stored, not derived from Normal, Raporlu and IlacBeraberi; the setter accepts any value.
        /// </summary>
        [DataMember]
        public decimal Toplam { get; set; }
    }

    [DataContract]
    public class KamuIndirimBilgi
    {
        [DataMember]
        public string IndirimBaslik { get; set; }

        [DataMember]
        public decimal IndirimTutar { get; set; }
    }

    [DataContract]
    public class KdvBilgi
    {
        [DataMember]
        public decimal KdvOran { get; set; }

        [DataMember]
        public decimal KdvMatrah { get; set; }

        [DataMember]
        public decimal KdvTutar { get; set; }
    }

}
