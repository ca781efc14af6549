/*
 * Request carrying one integer, cariKartTipi, as its only value; it defaults to 0 when the caller
 * leaves it unset.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class CurrentInformationListRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public int cariKartTipi { get; set; }

        #endregion
    }
}
