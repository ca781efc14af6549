/*
 * Empty data-contract response; only BaseBusinessResponse members are returned to the caller.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.IndirimGruplar
{
    [DataContract]
    public class KurumIndirimEslestirResponse : BaseBusinessResponse
    {
        
    }
}
