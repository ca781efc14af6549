/*
 * A data contract response carrying one ReceteNotOnay, which holds a note text and a bool.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteNotOnaySelectByReceteNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public ReceteNotOnay receteNotOnayBilgisi { get; set; }

    }

    /// <summary>
    /// Has no attributes, so data contract serialization takes all its public read-write
    /// properties.
    /// </summary>
    public class ReceteNotOnay
    {
        public string recete_notu { get; set; }

        public bool recete_onayi { get; set; }
    }
}
