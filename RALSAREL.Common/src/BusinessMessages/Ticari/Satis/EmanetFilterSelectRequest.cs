/*
 * Filter request for Emanet listings. HastaGrup, hastaId, urunId and the four dates are Nullable,
 * so each can be left null. The qrCode record, selectType and islemyapan are plain members: the
 * two ints default to 0 and qrCode to null.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetFilterSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public Nullable<int> HastaGrup { get; set; }
        [DataMember]
        public Nullable<int> hastaId { get; set; }
        [DataMember]
        public Nullable<int> urunId { get; set; }
        /// <summary>
        /// startDate to endDate and vadeStartDate to vadeEndDate form two separate ranges, and
        /// either end of each may be null.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> startDate { get; set; }
        [DataMember]
        public Nullable<DateTime> endDate { get; set; }
        [DataMember]
        public Nullable<DateTime> vadeStartDate { get; set; }
        [DataMember]
        public Nullable<DateTime> vadeEndDate { get; set; }
        [DataMember]
        public ralsarel_tbl_qr_kod qrCode { get; set; }
        [DataMember]
        public int selectType { get; set; }
        [DataMember]
        public int islemyapan { get; set; }
    }
}
