// MesajPaneli JSON API as SendSMS and InformationSMS call it: the request JSON is sent base64
// encoded in the "data" form field, and the answer comes back as base64 encoded JSON.
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace MesajPaneli.Business
{
    public class smsData
    {
        public Models.JsonPostModels.UserInfo user { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string msgBaslik { get; set; }

        public List<Models.JsonPostModels.msgdata> msgData { get; set; } = new List<Models.JsonPostModels.msgdata>();

        /// <summary>
        /// True sends Turkish characters as they are.
        /// </summary>
        public bool tr { get; set; }

        /// <summary>
        /// Posts this object to url. encodeRequest sends the JSON base64 encoded and decodeResponse
        /// reads the answer as base64 encoded JSON.
        /// </summary>
        public Models.ReturnValue DoPost(string url, bool encodeRequest, bool decodeResponse)
        {
            string json = JsonConvert.SerializeObject(this);
            string data = encodeRequest ? Convert.ToBase64String(Encoding.UTF8.GetBytes(json)) : json;
            using (WebClient client = new WebClient())
            {
                byte[] answer = client.UploadValues(url, "POST", new NameValueCollection { { "data", data } });
                string text = Encoding.UTF8.GetString(answer);
                if (decodeResponse)
                    text = Encoding.UTF8.GetString(Convert.FromBase64String(text.Trim()));
                return JsonConvert.DeserializeObject<Models.ReturnValue>(text);
            }
        }
    }
}

namespace MesajPaneli.Models
{
    public class ReturnValue
    {
        public bool status { get; set; }
        public string error { get; set; }
        public UserData userData { get; set; }
    }

    public class UserData
    {
        /// <summary>
        /// Remaining credit of the account.
        /// </summary>
        public decimal orjinli { get; set; }

        /// <summary>
        /// Sender titles defined for the account.
        /// </summary>
        public List<string> basliklar { get; set; }
    }
}

namespace MesajPaneli.Models.JsonPostModels
{
    public class UserInfo
    {
        public UserInfo(string name, string pass)
        {
            this.name = name;
            this.pass = pass;
        }

        public string name { get; set; }
        public string pass { get; set; }
    }

    /// <summary>
    /// One message and the numbers it goes to.
    /// </summary>
    public class msgdata
    {
        public msgdata(string tel, string msg)
        {
            this.tel = new List<string> { tel };
            this.msg = msg;
        }

        public List<string> tel { get; set; }
        public string msg { get; set; }
    }
}
