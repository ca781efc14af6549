/*
 * Request message carrying two int data members, islemId and islemTipi; both default to 0 when
 * left unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariHareketSelectByIslemIdIslemTipiRequest : BaseBusinessRequest
    {
        [DataMember]
        public int islemId { get; set; }
        [DataMember]
        public int islemTipi { get; set; }
    }
}
