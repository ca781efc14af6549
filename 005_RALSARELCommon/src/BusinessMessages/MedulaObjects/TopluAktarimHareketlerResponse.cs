using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class TopluAktarimHareketlerRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> ReceteNoList { get; set; }
        /// <summary>
        /// Only ReceteNoList is a data member; HastaOdemeList is not serialized by
        /// DataContractSerializer and arrives empty on the far side.
        /// </summary>
        public List<decimal> HastaOdemeList { get; set; }
    }

    [DataContract]
    public class TopluAktarimHareketlerResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<Objects.DataBaseTypes.ralsarel_tbl_cari_hareket_v2> HareketList { get; set; }

    }

    [DataContract]
    public class MedulaTopluAktarimBorcDuzenleRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> ReceteNoList { get; set; }
        /// <summary>
        /// ReceteTutarList lacks [DataMember], so only ReceteNoList crosses a DataContract
        /// boundary.
        /// </summary>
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
        /// Only NakitKaydedilecekReceteler is marked [DataMember]; this list and
        /// OncekiIslemleriSifirla are not serialized under the DataContract.
        /// </summary>
        public List<string> KrediKartiKaydedilecekReceteler { get; set; }
        public bool OncekiIslemleriSifirla { get; set; }
    }

    [DataContract]
    public class TopluAktarimOdemeDuzenleResponse : BaseBusinessResponse
    {
    }
}
