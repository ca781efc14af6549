/*
 * Extends EvnoroBaseResponse with a single HukumluIlacHakedisData result in data.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects
{
    /// <summary>
    /// HYS-2874 
    /// </summary>
    public class HukumluIlacHakedisResponse : EvnoroBaseResponse
    {
        public HukumluIlacHakedisData data { get; set; }
    }
}
