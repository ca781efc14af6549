/*
 * Request carrying RTversion, RxLicenceKey and LastDate values; it has no [DataMember] attributes.
 */
namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    using System;

    public class GetAnnouncementRequest : BaseBusinessRequest
    {
        public string RTversion { get; set; }
        public string RxLicenceKey { get; set; }
        public DateTime LastDate { get; set; }
    }
}
