/*
 * Response carrying a single ralsarel_view_kurum_fatura row rather than a list; KurumFaturaBilgisi
 * stays null unless the sender sets it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class KurumFaturaSelectResponse : BaseBusinessResponse
    {
        /// <summary>
        /// The institution invoice found.
        /// </summary>
        [DataMember]
        public ralsarel_view_kurum_fatura KurumFaturaBilgisi { get; set; }
    }
}
