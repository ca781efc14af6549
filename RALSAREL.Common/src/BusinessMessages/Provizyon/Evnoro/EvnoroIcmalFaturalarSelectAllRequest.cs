using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon.Evnoro
{
    /// <summary>
    /// evnoro_icmal_faturalar tablosundan veri çekerken kullanılan request.
    /// </summary>
    [DataContract]
    public class EvnoroIcmalFaturalarSelectAllRequest : BaseBusinessRequest
    {
        /// <summary>
        /// evnoro_icmal_faturalar tablosundaki icmal_id ile query de filtreleme yapmak için kullanılan değişken.
        /// </summary>
        [DataMember]
        public int IcmalId { get; set; }
    }
}
