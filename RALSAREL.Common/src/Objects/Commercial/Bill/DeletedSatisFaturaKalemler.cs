/*
 * Wraps one ralsarel_tbl_satis_fatura_kalem_silinenler row with its QR codes. The codes are held
 * both as an id list and as full ralsarel_tbl_qr_kod rows, and all three members serialize.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class DeletedSatisFaturaKalemler
    {
        [DataMember]
        public ralsarel_tbl_satis_fatura_kalem_silinenler SatisKalemBilgi { get; set; }

        [DataMember]
        public List<int> QrCodeIdList { get; set; }

        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrCodeList { get; set; }
    }
}
