/*
 * Two data-contract requests derived from BaseBusinessRequest: ECPReceteRequest carries one
 * clsReturnGetRecipe object from the integration service, and ECPGetReceteRequest carries a site
 * id, a date range and an action id.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.ECP
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class ECPReceteRequest : BaseBusinessRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public RALSAREL.Entegration.ECP.Entegration.ECPService.clsReturnGetRecipe Recete { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute]
    public class ECPGetReceteRequest : BaseBusinessRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SiteId { get; set; }

        /// <summary>
        /// StartDate and EndDate each carry their own DataMember attribute; without it, a member is
        /// left out under data-contract serialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public DateTime StartDate { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public DateTime EndDate { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string ActionId { get; set; }
        
    }
}
