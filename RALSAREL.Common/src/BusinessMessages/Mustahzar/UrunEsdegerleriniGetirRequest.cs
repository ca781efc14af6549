/*
 * Request that sends one int UrunId together with an EsdegerlikTipi value, Esdegerlik, both as
 * data members.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class UrunEsdegerleriniGetirRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public EsdegerlikTipi Esdegerlik { get; set; }
    }
}
