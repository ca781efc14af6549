using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Yazarkasa;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Sends a sale invoice, its customer and the payment rows to the pharmacist POS device.
    /// </summary>
    [DataContract]
    public class EczaciPOSSendSaleRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Backing field, so a request that is not asked for receipt data defaults to false.
        /// </summary>
        private bool _getReceiptData = false;

        //başka req larda parametre intep kullanarak istemiyorum o yüzden buraya kullanıyorum
        [DataMember]
        public int SatisFaturaId { get; set; }
        /// <summary>
        /// Customer account that the payments in CariTahsilatList are booked to.
        /// </summary>
        [DataMember]
        public int CariId { get; set; }
        /// <summary>
        /// Change to give back, in the same currency units as the sale.
        /// </summary>
        [DataMember]
        public decimal ParaUstu { get; set; }
        /// <summary>
        /// When true, the response is expected to carry the receipt data read back from the device.
        /// </summary>
        [DataMember]
        public bool GetReceiptData 
        { 
            get 
            {
                return _getReceiptData; 
            }
            set 
            { 
                _getReceiptData = value;
            }
        }
        /// <summary>
        /// Receipt type requested for the sale; serialized so the service receives it.
        /// </summary>
        [DataMember]
        public int ReceiptType { get; set; }
        [DataMember]
        public InfoReceipt InfoReceiptData { get; set; }
        /// <summary>
        /// One entry per payment line of the sale.
        /// </summary>
        [DataMember]
        public List<SatisOdemeBilgi> CariTahsilatList { get; set; }

    }
}
