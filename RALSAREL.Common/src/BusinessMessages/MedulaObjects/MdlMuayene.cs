/*
 * A data contract request with seven string fields grouped around TakipNo and ReceteNo.
 * TakipTarihi, TahsilEdildi and KatilimUcreti are plain strings, so whoever fills them decides
 * their date, flag and amount formats.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlMuayene : BaseBusinessRequest
    {
        [DataMember]
        public string TakipNo { get; set; }
        [DataMember]
        public string TesisAdi { get; set; }
        [DataMember]
        public string TesisBolum { get; set; }
        [DataMember]
        public string TakipTarihi { get; set; }
        [DataMember]
        public string ReceteNo { get; set; }
        [DataMember]
        public string TahsilEdildi { get; set; }
        [DataMember]
        public string KatilimUcreti { get; set; }
    }
}
