/*
 * REST request for the invoice totals of one cezaevi between Baslangic and Bitis; its values are
 * public fields, not properties.
 */
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects
{
    /// <summary>
    /// HYS-2796 
    /// </summary>
    public class FaturaToplamListesiRequest : RestBaseRequest
    {
        public int CezaeviID;
        public System.DateTime Baslangic;
        public System.DateTime Bitis;
    }
}
