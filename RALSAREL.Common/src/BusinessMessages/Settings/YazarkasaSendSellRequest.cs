using RALSAREL.Common.Objects.Yazarkasa;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Sends a sale invoice to the cash register, optionally asking for the receipt data back.
    /// </summary>
    [DataContract]
    public class YazarkasaSendSellRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Backing field that defaults to false, so receipt data is not requested unless it is set.
        /// </summary>
        private bool _getReceiptData = false;

        //yazarkasa ya gönder sadece. fişte karekod ile satış yap.

        //başka req larda parametre intep kullanarak istemiyorum o yüzden buraya kullanıyorum
        [DataMember]
        public int SatisFaturaId { get; set; }
        /// <summary>
        /// Selects which POS device handles the sale.
        /// </summary>
        [DataMember]
        public int PosId { get; set; }
        /// <summary>
        /// Change to give back for the sale.
        /// </summary>
        [DataMember]
        public decimal ParaUstu { get; set; }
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
        /// Receipt type code. In this class it is a DataMember.
        /// </summary>
        [DataMember]
        public int ReceiptType { get; set; }
        [DataMember]
        public InfoReceipt InfoReceiptData { get; set; }

    }
}
