/*
 * Response that carries one boolean, Result, in addition to the members inherited from
 * BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteAktarimKontrolResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool Result { get; set; }
    }
}
