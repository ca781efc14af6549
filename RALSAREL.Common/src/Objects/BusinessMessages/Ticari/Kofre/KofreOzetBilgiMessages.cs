using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre
{
    /// <summary>
    /// Sales of a kofre between two dates (fun_kofre_satis_bilgi); RaporTipi is sent as _ozet_tipi.
    /// </summary>
    [DataContract]
    public class KofreOzetBilgiRequest : BaseBusinessRequest
    {
        [DataMember]
        public int? KofreId { get; set; }
        [DataMember]
        public DateTime BaslangicTarihi { get; set; }
        [DataMember]
        public DateTime BitisTarihi { get; set; }
        [DataMember]
        public int RaporTipi { get; set; }
    }

    [DataContract]
    public class KofreOzetBilgiResponse : BaseBusinessResponse
    {
        [DataMember]
        public int? KofreId { get; set; }
        [DataMember]
        public typ_kofre_satis_bilgi[] KofreSatisBilgi { get; set; }
    }

    /// <summary>
    /// Sales of the last week, two weeks, month and six months (typ_kofre_donemlik_satis_bilgi).
    /// </summary>
    [DataContract]
    public class KofreDonemlikOzetBilgiResponse : BaseBusinessResponse
    {
        [DataMember]
        public int SonHaftaSatis { get; set; }
        [DataMember]
        public int SonIkiHaftaSatis { get; set; }
        [DataMember]
        public int SonAySatis { get; set; }
        [DataMember]
        public int SonAltiAySatis { get; set; }
    }
}
