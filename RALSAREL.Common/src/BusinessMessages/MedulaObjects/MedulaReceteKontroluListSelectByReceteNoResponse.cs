/*
 * Response that returns MedulaReceteOnayObjects records, each with ids, user details and two
 * timestamps, in MedulaReceteOnayListesi.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteKontroluListSelectByReceteNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<MedulaReceteOnayObjects> MedulaReceteOnayListesi { get; set; }
    }
}
