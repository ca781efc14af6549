/*
 * Stock comparison response whose StokDurumBilgi rows each wrap one QR code record with its
 * QRKodStatus, plus flags and texts used for display.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;

namespace RALSAREL.Common.BusinessMessages.ITS.Info
{
    /// <summary>
    /// StokDurumList and NotificationID carry DataMember attributes, so under DataContract
    /// serialization both cross a WCF boundary.
    /// </summary>
    [DataContract]
    public class ITSStokKarsilastirmaResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<StokDurumBilgi> StokDurumList { get; set; }

        [DataMember]
        public string NotificationID { get; set; }
    }

    /// <summary>
    /// Plain class without DataContract or DataMember attributes.
    /// </summary>
    public class StokDurumBilgi
    {
        public ralsarel_tbl_qr_kod qr_kod_item { get; set; }
        public QRKodStatus qr_kod_status { get; set; }

        public string GLN1 { get; set; }
        public string GLN2 { get; set; }
        public bool FarklilikDurum { get; set; }
        public string AciklamaText { get; set; }
        public string StokAciklamaText { get; set; }
        /// <summary>
        /// MiadText is computed by formatting qr_kod_item.miad as a short date in the current
        /// culture, and its setter discards any value; reading it needs qr_kod_item to be set.
        /// </summary>
        public string MiadText { get { return qr_kod_item.miad.ToShortDateString(); } set { } }
        public int BulunduguYer { get; set; }
        public string Arkaplan { get; set; }
        public string UrunIsim { get; set; }
    }
}
