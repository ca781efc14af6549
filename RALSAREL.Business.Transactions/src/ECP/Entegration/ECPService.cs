// The client of the ECP prescription service (HTTP/JSON): the prescriptions a site gave in a date
// range, and the pharmacy's user there. The service address is the "ECPServisLinki" appSetting; the
// integrator's EOS id, user and password go with every call. The Mediclaim service has the same
// interface under its own address.
namespace RALSAREL.Entegration.ECP.Entegration.ECPService
{
    using System.Collections.Generic;

    /// <summary>
    /// One drug line of a prescription as the service sends it. Every field is a string, so
    /// Json.NET fills them from JSON strings or numbers alike, and no numeric parsing is done here.
    /// </summary>
    public class clsReturnDrug
    {
        public string _Barcode { get; set; }
        public string _DataMatrix { get; set; }
        public string _Amount { get; set; }
        public string _Dose1 { get; set; }
        public string _Dose2 { get; set; }
        public string _EndDate { get; set; }
        public string _Material { get; set; }
        public string _Discount { get; set; }
        public string _FoundationCost { get; set; }
        public string _PatientCost { get; set; }
    }

    /// <summary>
    /// One prescription with its drug lines. The property names are the JSON keys, because no
    /// attributes rename them, so renaming a property silently leaves it empty.
    /// </summary>
    public class clsReturnGetRecipe
    {
        public int _ActionID { get; set; }
        public string _ActionDate { get; set; }
        public int _CurrentStep { get; set; }
        public string _SiteID { get; set; }
        public string _TCID { get; set; }
        public long _PatientNo { get; set; }
        public string _PatientName { get; set; }
        public string _DrNo { get; set; }
        public string _DrSpeciality { get; set; }
        public string _ProtocolNO { get; set; }
        public string _PrescriptionDate { get; set; }
        public string _DrugGivenDate { get; set; }
        /// <summary>
        /// Stays null when the answer has no returnDrugs key.
        /// </summary>
        public List<clsReturnDrug> returnDrugs { get; set; }
    }

    /// <summary>
    /// The top-level answer of GetReceipt. This layout has no error field, so an _ErrorMessage key
    /// in the JSON is skipped under Json.NET's default settings.
    /// </summary>
    public class clsReturnRecipeHead
    {
        public List<clsReturnGetRecipe> returnReceipes { get; set; }
    }
}

namespace RALSAREL.Entegration.ECP.Entegration
{
    using Newtonsoft.Json;
    using RALSAREL.Entegration.ECP.Entegration.ECPService;
    using System;
    using System.Configuration;
    using System.Net;
    using System.Text;

    /// <summary>
    /// Posts one operation to the address held in the appSetting named by addressKey. The ECP and
    /// Mediclaim getters share this class and differ only in that key and in the answer type passed
    /// as T.
    /// </summary>
    public class EosReceteServiceClient
    {
        private readonly string addressKey;

        public EosReceteServiceClient(string addressKey)
        {
            this.addressKey = addressKey;
        }

        /// <summary>
        /// The body keys are the parameter names (eosId, eosUser and so on), and the two dates go
        /// as Json.NET's default ISO 8601 text.
        /// </summary>
        public T GetReceipt<T>(string eosId, string eosUser, string eosPassword, string userName, string password, string siteId, DateTime startDate, DateTime endDate, string actionId)
        {
            return Post<T>("GetReceipt", new { eosId, eosUser, eosPassword, userName, password, siteId, startDate, endDate, actionId });
        }

        public string UserInsertUpdate(string eosId, string eosUser, string eosPassword, string userName, string password)
        {
            return Post<string>("UserInsertUpdate", new { eosId, eosUser, eosPassword, userName, password });
        }

        /// <summary>
        /// The operation name is resolved against the setting as a relative URI. A setting ending
        /// in /rx/ with GetReceipt gives .../rx/GetReceipt; a setting ending in /rx without the
        /// slash replaces rx and gives .../GetReceipt. A missing setting makes new Uri throw, and a
        /// non-success HTTP status makes UploadString throw a WebException; neither is caught here.
        /// </summary>
        private T Post<T>(string operation, object body)
        {
            var address = new Uri(new Uri(ConfigurationManager.AppSettings[addressKey]), operation);
            // A new WebClient per call, disposed at the end, so the shared client instances carry
            // no connection state between calls.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject<T>(client.UploadString(address, "POST", JsonConvert.SerializeObject(body)));
            }
        }
    }

    /// <summary>
    /// Fixes the ECP address key and the ECP answer type. The one static client holds nothing but
    /// that key.
    /// </summary>
    public static class ECPReceteGetter
    {
        private static readonly EosReceteServiceClient client = new EosReceteServiceClient("ECPServisLinki");

        public static clsReturnRecipeHead GetReceipt(string eosId, string eosUser, string eosPassword, string userName, string password, string siteId, DateTime startDate, DateTime endDate, string actionId)
        {
            return client.GetReceipt<clsReturnRecipeHead>(eosId, eosUser, eosPassword, userName, password, siteId, startDate, endDate, actionId);
        }

        public static string UserInsertUpdate(string eosId, string eosUser, string eosPassword, string userName, string password)
        {
            return client.UserInsertUpdate(eosId, eosUser, eosPassword, userName, password);
        }
    }
}

namespace RALSAREL.Entegration.Mediclaim.MediclaimWebService
{
    using System.Collections.Generic;

    /// <summary>A Mediclaim prescription; the service answers with the ECP record layout.</summary>
    public class clsReturnGetRecipe : RALSAREL.Entegration.ECP.Entegration.ECPService.clsReturnGetRecipe
    {
    }

    /// <summary>
    /// The same layout as the ECP head plus _ErrorMessage, so that key is kept for Mediclaim
    /// answers. The list holds the Mediclaim subclass, so each item can also be read as an ECP
    /// record.
    /// </summary>
    public class clsReturnRecipeHead
    {
        public string _ErrorMessage { get; set; }
        public List<clsReturnGetRecipe> returnReceipes { get; set; }
    }
}

namespace RALSAREL.Entegration.Mediclaim
{
    using RALSAREL.Entegration.ECP.Entegration;
    using RALSAREL.Entegration.Mediclaim.MediclaimWebService;
    using System;

    /// <summary>
    /// Makes the same two calls as ECPReceteGetter, sent to the MediclaimServisLinki address and
    /// read into the Mediclaim head.
    /// </summary>
    public static class MediclaimReceteGetter
    {
        private static readonly EosReceteServiceClient client = new EosReceteServiceClient("MediclaimServisLinki");

        public static clsReturnRecipeHead GetReceipt(string eosId, string eosUser, string eosPassword, string userName, string password, string siteId, DateTime startDate, DateTime endDate, string actionId)
        {
            return client.GetReceipt<clsReturnRecipeHead>(eosId, eosUser, eosPassword, userName, password, siteId, startDate, endDate, actionId);
        }

        public static string UserInsertUpdate(string eosId, string eosUser, string eosPassword, string userName, string password)
        {
            return client.UserInsertUpdate(eosId, eosUser, eosPassword, userName, password);
        }
    }
}
