/*
 * Request and response types that pair one ralsarel_tbl_cari_doktor, ralsarel_tbl_cari_hasta or
 * ralsarel_tbl_cari_hastane entity with an IDList of integer ids, plus two list queries that
 * return ralsarel_tbl_cari_hasta rows. The responses to the entity-and-list requests add no
 * members. The HastaCokluKayit and HastaSelectBy messages have no [DataContract] or [DataMember]
 * attributes, unlike the others.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.CariBirlestir
{
    [DataContract]
    public class DoktorBirlestirRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_cari_doktor Doktor { get; set; }

        /// <summary>
        /// IDList is null unless the caller sets it, and a null or empty list is not checked here.
        /// </summary>
        [DataMember]
        public List<int> IDList { get; set; }
    }

    [DataContract]
    public class DoktorBirlestirResponse : BaseBusinessResponse
    { }

    [DataContract]
    public class HastaBirlestirRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_cari_hasta Hasta { get; set; }

        [DataMember]
        public List<int> IDList { get; set; }
    }

    [DataContract]
    public class HastaBirlestirResponse : BaseBusinessResponse
    { }

    public class HastaCokluKayitSelectAllRequest : BaseBusinessRequest
    {
        public bool FiltreTipi { get; set; }
    }

    public class HastaCokluKayitSelectAllResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_cari_hasta> HastaListesi { get; set; }
    }

    public class HastaSelectByRequest : BaseBusinessRequest
    {
        public string HastaIsim { get; set; }
        /// <summary>
        /// Sent together with HastaIsim and the FiltreTuru flag; this type itself neither requires
        /// nor validates either string.
        /// </summary>
        public string HastaTCKN { get; set; }
        public bool FiltreTuru { get; set; }
    }

    public class HastaSelectByResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_cari_hasta> HastaListesi { get; set; }
    }

    [DataContract]
    public class SaglikTesisiRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_cari_hastane SaglikTesisi { get; set; }

        [DataMember]
        public List<int> IDList { get; set; }
    }

    [DataContract]
    public class SaglikTesisiResponse : BaseBusinessResponse
    { }
}
