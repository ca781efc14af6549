/*
 * Declares the request and response contracts for prescription serial numbers, the checked flag,
 * QR code rows, prescription summaries and their lines. Each request extends BaseBusinessRequest
 * and each response extends BaseBusinessResponse, adding only the fields its operation needs. The
 * QR and summary payloads reuse the database types ralsarel_tbl_medula_qr,
 * ralsarel_view_medula_recete_ozet and ralsarel_view_medula_recete_ozet_kalem.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class ReceteSeriNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
        [DataMember]
        public string SeriNo { get; set; }

    }
    [DataContract]
    public class MedulaReceteKontrolEdildiRequest : BaseBusinessRequest
    {
        [DataMember]
        public int ReceteId { get; set; }
        [DataMember]
        public string ReceteNo { get; set; }
        [DataMember]
        public bool KontrolEdildi { get; set; }
    }

    /// <summary>
    /// Adds no members, so callers get only what BaseBusinessResponse provides.
    /// </summary>
    [DataContract]
    public class MedulaReceteKontrolEdildiResponse : BaseBusinessResponse
    {
    }

    [DataContract]
    public class ReceteSeriNoSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }
    [DataContract]
    public class ReceteSeriNoSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public string SeriNo { get; set; }
    }

    [DataContract]
    public class MajistralQrSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }


    /// <summary>
    /// Selects by the gln and seri_no pair rather than by ReceteNo.
    /// </summary>
    [DataContract]
    public class MajistralQrSelectbyQRRequest : BaseBusinessRequest
    {
        [DataMember]
        public string gln { get; set; }
        [DataMember]
        public string seri_no { get; set; }
    }
    [DataContract]
    public class MedulaQRSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }
    [DataContract]
    public class MedulaQRSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_medula_qr> MedulaQrList { get; set; }
    }


    [DataContract]
    public class MedulaReceteOzetSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }

    [DataContract]
    public class MedulaReceteOzetSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_view_medula_recete_ozet ReceteOzet { get; set; }
    }

    [DataContract]
    public class MedulaReceteOzetKalemSelectRequest : BaseBusinessRequest
    {
        /// <summary>
        /// FaturaId is text here, while MedulaReceteKontrolEdildiRequest identifies the
        /// prescription by an integer ReceteId and a ReceteNo.
        /// </summary>
        [DataMember]
        public string FaturaId { get; set; }
    }
    [DataContract]
    public class MedulaReceteOzetKalemSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_medula_recete_ozet_kalem> ReceteKalemList { get; set; }
    }
    [DataContract]
    public class MedulaQRInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_medula_qr> MedulaQrList { get; set; }

        /// <summary>
        /// HizliKarekod is a single flag that applies to the whole batch of QR rows.
        /// </summary>
        [DataMember]
        public bool HizliKarekod { get; set; }
    }
    /// <summary>
    /// Carries no DataContract or DataMember attributes and only wraps a SatisFaturaInsertRequest.
    /// </summary>
    public class MedulaReceteFaturaTuruQrUpdateRequest : BaseBusinessRequest
    {
        public BusinessMessages.Ticari.Fatura.SatisFaturaInsertRequest SatisItem { get; set; }
    }

    [DataContract]
    public class MedulaQRITSInsertRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Here the QR codes are raw strings tied to ReceteNumarasi, unlike the row objects in
        /// MedulaQRInsertRequest.
        /// </summary>
        [DataMember]
        public string[] MedulaQrList { get; set; }
        [DataMember]
        public string ReceteNumarasi { get; set; }
    }
}
