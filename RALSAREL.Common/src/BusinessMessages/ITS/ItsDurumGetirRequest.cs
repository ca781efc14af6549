/*
 * Serializable request naming one sales invoice by id, with a boolean flag named RequiredTckn.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]
    public class ItsDurumGetirRequest : BaseBusinessRequest
    {

        [DataMember()]
        public int SatisFaturaId { get; set; }

        [DataMember()]
        public bool RequiredTckn { get; set; }

    }
}
