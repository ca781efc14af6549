/*
 * Request with an Id and a KullanimZamani text; IlacKullanimZamaniObjectRequest has only the text.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.IlacKullanimZamani
{
    using System.Runtime.Serialization;
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.Objects.DataBaseTypes;

    [DataContract]
    public class IlacKullanimZamaniInfoObjectRequest:BaseBusinessRequest
    {
        /// <summary>
        /// Non-nullable int, so it is 0 when not assigned.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string KullanimZamani { get; set; }
    }
}
