/*
 * Request carrying only a KullanimZamani string; the Info variant adds an Id.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.IlacKullanimZamani
{
    public class IlacKullanimZamaniObjectRequest:BaseBusinessRequest
    {
        [DataMember]
        public string KullanimZamani { get; set; }
    }
}
