/*
 * Fetches announcements from the update service for this installation and copies them into the
 * application's own RalsarelAnnouncement type. The service call uses the runtime version, the
 * licence key, the request's LastDate and RegHelper.KibrisSurum. A null announcement list from the
 * service is reported as a failure. An empty list counts as a success with no items.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using RALSAREL.Common.Helpers;
using RALSAREL.Entegration.UpdateServiceEntegration;
using System;

namespace RALSAREL.Business.Transactions.UpdateLogs
{
    public class GetAnnouncementTransactions : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as GetAnnouncementRequest;
            var response = new GetAnnouncementResponse();

            try
            {
                // When the request is null, the success flag and the list are both left as the
                // response was built.
                if (request != null)
                {
                    var result = Entegration.UserServiceEntegration.GetAnnouncements.ServiceCall(RegHelper.RuntimeVersion, RegHelper.RxLicenceKey, request.LastDate, RegHelper.KibrisSurum);
                    // If the service result itself is null, reading AnnouncementList throws, and
                    // the catch block reports the failure.
                    if (result.AnnouncementList == null)
                    {
                        response.IsTransactionSuccess = false;
                        return response;
                    }

                    // The list is created only after the null check, so on failure Announcements
                    // stays unset instead of being an empty list.
                    response.Announcements = new System.Collections.Generic.List<RalsarelAnnouncement>();
                    response.IsTransactionSuccess = true;
                    foreach (RALSAREL.Entegration.UpdateServiceEntegration.UpdateService.Announcement ralsarelAnnouncement in result.AnnouncementList)
                    {
                        var responseAnnouncement = new RalsarelAnnouncement()
                        {
                            Id = ralsarelAnnouncement.AnnouncementId,
                            Type = ralsarelAnnouncement.AnnouncementType,
                            Url = ralsarelAnnouncement.AnnouncementUrl,
                            Date = ralsarelAnnouncement.AnnouncementDate,
                            ShowType = ralsarelAnnouncement.ShowType,
                            ExternalUrl = ralsarelAnnouncement.ExternalUrl
                        };
                        response.Announcements.Add(responseAnnouncement);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
