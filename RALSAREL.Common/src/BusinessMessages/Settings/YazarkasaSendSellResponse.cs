using RALSAREL.Common.Objects.Yazarkasa;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Result of YazarkasaSendSellRequest.
    /// </summary>
    [DataContract]
    public class YazarkasaSendSellResponse : BaseBusinessResponse
    {
        /// <summary>
        /// True when the register is still busy and the caller has to wait.
        /// </summary>
        [DataMember]
        public bool NeedWait { get; set; }

        //bu response içinde yazar kasadan fiş data çekersek buraya dolduruluyor
        [DataMember]
        public ReceiptData ResultData { get; set; }
    }
}
