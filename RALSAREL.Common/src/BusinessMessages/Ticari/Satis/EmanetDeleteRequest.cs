/*
 * Request contract that carries a list of Emanet items together with two bool switches and a
 * description string; every property is a DataMember and is sent along with the list.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public bool SistemdenCikarma { get; set; }
        [DataMember]
        public List<Emanet> EmanetList { get; set; }
        [DataMember]
        public bool EmanetFiyatiniBorcGir { get; set; }
        [DataMember]
        public string EmanetBorcAciklama { get; set; }
    }
}
