/*
 * Request sending an array of ralsarel_tbl_qr_kod rows together with a TakasTipleri value and an
 * int TakasId to be checked.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    [DataContract]
    public class TakasKarekodKontrolRequest : BaseBusinessRequest
    {
        /// <summary>
        /// These are public fields, not properties; DataMember applies to fields as well, so they
        /// serialize the same way.
        /// </summary>
        [DataMember]
        public ralsarel_tbl_qr_kod[] KarekodListesi;

        [DataMember]
        public ProjectEnums.TakasTipleri TakasTipi;

        [DataMember]
        public int TakasId;
    }
}
