/*
 * Data-contract response that returns a list of ITSHataCevap entries together with a boolean
 * transaction success flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS.Log
{
    [DataContract]
    public class ITSHataSelectResponse :BaseBusinessResponse
    {
        [DataMember]
        public List<ITSHataCevap> LogList { get; set; }

        [DataMember]
        public bool isTransactionSuccess { get; set; }
    }

    /// <summary>
    /// Each entry holds a QR code row beside a ralsarel_tbl_qr_kod_its_hata row, and both are
    /// serialized.
    /// </summary>
    [DataContract]
    public class ITSHataCevap
    {
        [DataMember]
        public ralsarel_tbl_qr_kod qrKod { get; set; }

        [DataMember]
        public ralsarel_tbl_qr_kod_its_hata itsHata { get; set; }
    }
}
