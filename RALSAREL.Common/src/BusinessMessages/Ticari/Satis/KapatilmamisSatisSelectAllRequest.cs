/*
 * Declares no members, so the request carries only what BaseBusinessRequest provides.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public  class KapatilmamisSatisSelectAllRequest : BaseBusinessRequest
    {
    }
}
