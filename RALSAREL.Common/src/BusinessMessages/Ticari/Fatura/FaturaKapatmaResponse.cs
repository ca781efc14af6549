/*
 * Data-contract response with an empty body; it adds nothing to BaseBusinessResponse.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaKapatmaResponse : BaseBusinessResponse
    {

    }
}
