/*
 * Sends three flags, Filtre, Receteli and Medulali, all false by default.
 * SatisFaturaSelectLastIdResponse returns one int Id.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSelectLastIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public bool Filtre { get; set; }
        [DataMember]
        public bool Receteli { get; set; }
        [DataMember]
        public bool Medulali { get; set; }
    }
}
