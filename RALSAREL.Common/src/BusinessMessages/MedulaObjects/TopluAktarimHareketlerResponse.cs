/*
 * Defines serializable request and response messages for three bulk operations. Each request
 * carries lists of strings, two of them alongside a decimal list, and responses return
 * ralsarel_tbl_cari_hareket_v2 rows or nothing beyond their base type. Only members marked
 * DataMember cross the service boundary.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class TopluAktarimHareketlerRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Nothing here checks that this list and HastaOdemeList are non-null or of equal length.
        /// </summary>
        [DataMember]
        public List<string> ReceteNoList { get; set; }
        /// <summary>
        /// ReceteNoList and HastaOdemeList are data members serialized by
        /// DataContractSerializer.
        /// </summary>
        [DataMember]
        public List<decimal> HastaOdemeList { get; set; }
    }

    [DataContract]
    public class TopluAktarimHareketlerResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Stays null unless the handler fills it, and a null list is sent as null, not as an empty
        /// list.
        /// </summary>
        [DataMember]
        public List<Objects.DataBaseTypes.ralsarel_tbl_cari_hareket_v2> HareketList { get; set; }

    }

    [DataContract]
    public class MedulaTopluAktarimBorcDuzenleRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> ReceteNoList { get; set; }
        /// <summary>
        /// ReceteNoList and ReceteTutarList both cross a DataContract
        /// boundary.
        /// </summary>
        [DataMember]
        public List<decimal> ReceteTutarList { get; set; }
    }

    [DataContract]
    public class MedulaTopluAktarimBorcDuzenleResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<Objects.DataBaseTypes.ralsarel_tbl_cari_hareket_v2> HareketList { get; set; }
    }

    [DataContract]
    public class TopluAktarimOdemeDuzenleRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> NakitKaydedilecekReceteler { get; set; }
        /// <summary>
        /// NakitKaydedilecekReceteler, this list and
        /// OncekiIslemleriSifirla are serialized under the DataContract.
        /// </summary>
        [DataMember]
        public List<string> KrediKartiKaydedilecekReceteler { get; set; }
        /// <summary>
        /// If the sender omits this member, it deserializes to false.
        /// </summary>
        [DataMember]
        public bool OncekiIslemleriSifirla { get; set; }
    }

    /// <summary>
    /// Adds no members, so its serialized form holds only what BaseBusinessResponse declares.
    /// </summary>
    [DataContract]
    public class TopluAktarimOdemeDuzenleResponse : BaseBusinessResponse
    {
    }
}
