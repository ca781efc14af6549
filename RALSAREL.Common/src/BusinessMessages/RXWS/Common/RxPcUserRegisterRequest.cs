/*
 * Carries four string values and the integer kullanici_sayisi as data members of a
 * BaseBusinessRequest. Nothing here validates them.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{
    [DataContract]
    public class RxPcUserRegisterRequest : BaseBusinessRequest
    {
        [DataMember]
        public string eposta { get; set; }

        [DataMember]
        public string eposta_parola { get; set; }

        [DataMember]
        public string seriNo { get; set; }

        /// <summary>
        /// Defaults to zero when the sender omits it.
        /// </summary>
        [DataMember]
        public int kullanici_sayisi { get; set; }
        
        [DataMember]
        public string sifre { get; set; }
    }
}
