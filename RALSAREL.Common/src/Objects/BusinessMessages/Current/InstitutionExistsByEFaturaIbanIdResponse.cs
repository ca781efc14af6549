/*
 * Response with an exists flag plus the e_fatura_iban_id it refers to, so each answer can be
 * matched to its id.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    [DataContract]
    public class InstitutionExistsByEFaturaIbanIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool exists { get; set; }
        [DataMember]
        public int e_fatura_iban_id { get; set; }
    }
}
