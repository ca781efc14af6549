// EkoMesaj's copy of the Mobilisim XML "syncreply" API (namespace SmsApiEkoMesaj): the same
// operations on EkoMesaj's gateway, whose address is the EkoMesajSmsApi app setting.
using System.Collections.Generic;
using System.Configuration;

namespace SmsApiEkoMesaj
{
    public class Messenger : SmsApi.Messenger
    {
        public Messenger(string username, string password)
            : base(username, password, ConfigurationManager.AppSettings["EkoMesajSmsApi"])
        {
        }

        public Operations.SubmitResponse Submit(string message, List<string> to, Types.Header header)
        {
            SmsApi.Operations.SubmitResponse response = base.Submit(message, to, header);
            return new Operations.SubmitResponse { Response = response.Response };
        }

        public new Operations.GetBalanceResponse GetBalance()
        {
            return new Operations.GetBalanceResponse { Response = base.GetBalance().Response };
        }
    }
}

namespace SmsApiEkoMesaj.Types
{
    public class Header : SmsApi.Types.Header
    {
    }
}

namespace SmsApiEkoMesaj.Operations
{
    public class SubmitResponse : SmsApi.Operations.SubmitResponse
    {
    }

    public class GetBalanceResponse : SmsApi.Operations.GetBalanceResponse
    {
    }
}
