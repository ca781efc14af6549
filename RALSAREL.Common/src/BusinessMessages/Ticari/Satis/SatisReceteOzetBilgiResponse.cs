/*
 * Response that returns a single SatisReceteOzetBilgi with a name string, a date and a sales
 * invoice id.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisReceteOzetBilgiResponse : BaseBusinessResponse
    {
        [DataMember]
        public SatisReceteOzetBilgi OzetBilgi { get; set; }
    }

    /// <summary>
    /// Nested contract type. IslemTarihi is non-nullable, so it is sent as DateTime.MinValue when
    /// not set.
    /// </summary>
    [DataContractAttribute]
    public class SatisReceteOzetBilgi
    {
        [DataMember]
        public string HastaAdi { get; set; }
        [DataMember]
        public DateTime IslemTarihi { get; set; }
        [DataMember]
        public int SatisFaturaId { get; set; }
    }
}
