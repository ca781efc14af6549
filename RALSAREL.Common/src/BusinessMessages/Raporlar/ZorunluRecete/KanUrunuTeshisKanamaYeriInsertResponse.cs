/*
 * Response that declares no members beyond those of BaseBusinessResponse.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class KanUrunuTeshisKanamaYeriInsertResponse : BaseBusinessResponse
    {
    }
}
