/*
 * Checks whether new runtime and database updates have been published for the client's versions.
 * If database updates exist, it collects their download addresses and versions. The update-service
 * integration is asked twice, once for each kind of update; the database update list is fetched
 * only when that check says one was released. Every address is rewritten by
 * FixedUrlForBackwardCompatibility before it goes into the response. All exceptions are logged and
 * reported as IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Constants;
using static RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari;
using RALSAREL.Entegration.UpdateServiceEntegration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.UpdateLogs
{
    public class CheckVersionByVersionNumber : BaseBusinessTransaction
    {
        /// <summary>
        /// These address pairs drive the rewrite in FixedUrlForBackwardCompatibility. Each old base
        /// is replaced by the new base on the same line.
        /// </summary>
        public const string OldServiceUrl = "http://old-update.example";
        public const string NewServiceUrl = "https://update.example";

        public const string OldTestServiceUrl = "http://old-test-update.example";
        public const string NewTestServiceUrl = "https://test-update.example";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UpdateCheckRequest;
            var response = new UpdateCheckResponse();

            try
            {
                // A null request, or a message of another type, skips every service call, yet the
                // response is still marked successful and carries no update data.
                if (request != null)
                {
                    // Both checks send RegHelper.KibrisSurum along with the version, so the
                    // service answers for that product variant.
                    response.isRTUpdateReleased = Entegration.UserServiceEntegration.CheckUpdates.CheckRtUpdate(request.RTversion, RegHelper.KibrisSurum);
                    response.isDBUpdateReleased = Entegration.UserServiceEntegration.CheckUpdates.CheckDbUpdate(request.DBVersion, RegHelper.KibrisSurum);

                    // The file check runs only when the local settings say the runtime data was
                    // downloaded.
                    if (RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.LocalSettings.RxRuntimeDbDownloaded)
                    {
                        CheckFileCompleted();
                    }

                    if (response.isDBUpdateReleased)
                    {
                        var dbUpdates = Entegration.UserServiceEntegration.GetUpdates.GetDbUpdates(request.DBVersion, RegHelper.KibrisSurum);

                        // DBUpdateUrls stays unset when the service returns null or an empty list,
                        // even if isDBUpdateReleased is true.
                        if (dbUpdates != null && dbUpdates.Any())
                        {
                            var lst = new List<DBUpdateInfo>();
                            foreach (RALSAREL.Entegration.UpdateServiceEntegration.UpdateService.DatabaseUpdateUrl kibrisUpdateResponse in dbUpdates)
                            {
                                lst.Add(new DBUpdateInfo()
                                {
                                    updateUrl = FixedUrlForBackwardCompatibility(kibrisUpdateResponse.UpdateUrl),
                                    updateVersion = kibrisUpdateResponse.UpdateVersion
                                });
                            }
                            response.DBUpdateUrls = lst.ToArray();
                        }
                    }
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                SystemHelpers.LogError("CheckVersionByVersionNumber ExecuteTransaction", ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        /// <summary>
        /// Looks in AppPath/Resources/data for each name in DownloadConstants.RxDbNameList. It
        /// stops at the first missing file and returns false. If all files are present, or the list
        /// is empty, it returns true.
        /// </summary>
        private static bool CheckFileCompleted()
        {
            bool result = true;
            foreach (string item in DownloadConstants.RxDbNameList)
            {
                if (!System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.Combine(RegHelper.AppPath, "Resources", "data"), item)))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        public string FixedUrlForBackwardCompatibility(string updateUrl)
        {
            return updateUrl.Replace(OldServiceUrl, NewServiceUrl)
                  .Replace(OldTestServiceUrl, NewTestServiceUrl).Replace("http://", "https://");
        }
    }
}
