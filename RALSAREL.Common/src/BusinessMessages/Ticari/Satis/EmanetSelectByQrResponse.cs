/*
 * Response returning EmanetList, a list of Emanet bundles, each pairing an emanet row with its QR
 * record.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetSelectByQrResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<Emanet> EmanetList { get; set; }
    }
}
