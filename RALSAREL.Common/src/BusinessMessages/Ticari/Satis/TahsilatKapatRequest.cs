/*
 * Request with two public fields rather than properties. DataMember serializes fields the same way
 * it serializes properties.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class TahsilatKapatRequest : BaseBusinessRequest
    {
        [DataMember]
        public int kasa_tahsilat_id;

        [DataMember]
        public DateTime kapanma_tarihi;
    }
}
