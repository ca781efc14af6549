/*
 * One Takas entry for insert or update: a ralsarel_tbl_takas row, a decimal brut_birim_maliyet,
 * and the ralsarel_tbl_qr_kod records that belong to it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    [DataContract]
    public class TakasInsertUpdateItem
    {
        [DataMember]
        public ralsarel_tbl_takas TakasBilgi { get; set; }
        public decimal brut_birim_maliyet { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRCodes { get; set; }
    }
}
