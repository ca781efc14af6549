/*
 * REST request that carries a hukumlu TCKN and a drug barcode as public fields for a hakedis
 * query.
 */
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects
{
    /// <summary>
    /// HYS-2874 
    /// </summary>
    public class HukumluIlacHakedisRequest : RestBaseRequest
    {
        public string HukumluTCKN;
        public string Barkod;
    }
}
