/*
 * Reads the mobile connection settings from the first row of ralsarel_sys_service_settings and
 * returns them as a MobileSettings object. Success is reported even when the query returns no
 * value, leaving MobileInfo unset. A missing column or any other exception gives a failed
 * response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Users
{
    public class GetMobileSettingsTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetMobileSettingsResponse response = new GetMobileSettingsResponse();
            try
            {
                string query = "SELECT * FROM ralsarel_sys_service_settings;";
                var result = Data.DependencyController.Build.GetCommandExecuter().ExecuteReaderCommand(query);
                if (result.HasValue)
                {
                    // A port value that does not parse as an integer, such as the empty string a
                    // database null turns into, leaves port at 0 instead of failing the call.
                    int.TryParse(result.FirstTable.Rows[0]["mobil_baglanti_portu"].ToString(), out int port);
                    // CurrentIp is always empty here. The other three fields come straight from
                    // the row's columns as strings or the parsed port.
                    response.MobileInfo = new MobileSettings
                    {
                        CurrentIp = string.Empty,
                        MobilePassword = result.FirstTable.Rows[0]["mobil_baglanti_sifre"].ToString(),
                        MobileUser = result.FirstTable.Rows[0]["mobil_kullanici_adi"].ToString(),
                        MobilePort = port
                    };
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
