using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Yazarkasa;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Result of EczaciPOSSendSaleRequest.
    /// </summary>
    [DataContract]
    public class EczaciPOSSendSaleResponse : BaseBusinessResponse
    {
        /// <summary>
        /// True when the device has not finished yet and the caller has to wait before going on.
        /// </summary>
        [DataMember]
        public bool NeedWait { get; set; }

        //bu response içinde eczaci POS dan fiş data çekersek buraya dolduruluyor
        [DataMember]
        public ReceiptData ResultData { get; set; }
        /// <summary>
        /// Invoice id of the sale that this response refers to.
        /// </summary>
        [DataMember]
        public int satisFaturaId { get; set; }
    }
}
