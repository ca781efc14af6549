/*
 * Request carrying one e_fatura_iban_id to check; it is 0 when unset.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    [DataContract]
    public class InstitutionExistsByEFaturaIbanIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int e_fatura_iban_id { get; set; }
    }
}
