/*
 * Message types for Mediclaim recete exchanges: a request wrapping a web-service recipe object, a
 * date-range query, list and single results, user credentials and Provizyon credential lists.
 * Results share MediclaimGetReceteResponseObj. It bundles a sales invoice insert request,
 * unmatched products and a list view row, and derives IsInserted from that row's id.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Entegration.Mediclaim.MediclaimWebService;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class MediclaimReceteRequest : BaseBusinessRequest
    {
        [DataMember]
        public clsReturnGetRecipe Recete { get; set; }
    }

    [DataContract]
    public class MediclaimGetReceteRequest : BaseBusinessRequest
    {
        [DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// Both dates default to DateTime.MinValue when unset; nothing here checks that StartDate
        /// comes before EndDate.
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public string ActionId { get; set; }

    }


    [DataContract]
    public class MediclaimGetReceteResponse:BaseBusinessResponse
    {
        [DataMember]
        public List<MediclaimGetReceteResponseObj> ReceteList { get; set; }
    }

    [DataContract]
    public class MediclaimReceteResponse : BaseBusinessResponse
    {
        [DataMember]
        public MediclaimGetReceteResponseObj Recete { get; set; }
    }

    public class MediclaimGetReceteResponseObj
    {
        [DataMember]
        public Ticari.Fatura.SatisFaturaInsertRequest SatisRequest { get; set; }
        [DataMember]
        public List<ralsarel_tbl_mustahzar_temel> NotMatchedProducts { get; set; }
        [DataMember]
        public ralsarel_view_satis_liste ShowListObj { get; set; }
        /// <summary>
        /// Derived, not stored: true only when ShowListObj.id is above 0, so id 42 gives true and 0
        /// gives false. ShowListObj must be set first, or reading this throws
        /// NullReferenceException.
        /// </summary>
        [DataMember]
        public bool IsInserted { get { return ShowListObj.id > 0; } }
    }


    /// <summary>
    /// Groups QR code rows with the receteNo, kurumId and satisFaturaId they belong to.
    /// </summary>
    public class MediclaimITSList
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrList { get; set; }
        /// <summary>
        /// Seri no kullanılmayan Mediclaim provizyon sistemleri için provizyon site id si gönderilir
        /// </summary>
        [DataMember]
        public int kurumId { get; set; }
        [DataMember]
        public string receteNo { get; set; }
        /// <summary>
        /// Geriye Ait Değilse 0 basılır
        /// </summary>
        [DataMember]
        public int satisFaturaId { get; set; }
    }
    /// <summary>
    /// Carries a user name and password as plain strings; MediclaimUserResponse returns a single
    /// Message string.
    /// </summary>
    [DataContract]
    public class MediclaimUserRequest : BaseBusinessRequest
    {
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
    }

    [DataContract]
    public class MediclaimUserResponse : BaseBusinessResponse
    {
        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// Three separate string lists. Nothing here ties their lengths or order together, so any
    /// pairing by index is up to the code that fills and reads them.
    /// </summary>
    [DataContract]
    public class MediclaimKullaniciBilgileriUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> ProvizyonKodlar { get; set; }
        [DataMember]
        public List<string> ProvizyonKullaniciAdlari { get; set; }
        [DataMember]
        public List<string> ProvizyonSifreleri { get; set; }
    }

    [DataContract]
    public class MediclaimKullaniciBilgileriUpdateResponse : BaseBusinessResponse
    {
    }

    /// <summary>
    /// The request and its response both carry a List of MediclaimGetReceteResponseObj, the same
    /// item type as MediclaimGetReceteResponse.
    /// </summary>
    [DataContract]
    public class ReceteMediclaimInsertUpdateOrDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<MediclaimGetReceteResponseObj> ReceteList { get; set; }
    }
    [DataContract]
    public class ReceteMediclaimInsertUpdateOrDeleteResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<MediclaimGetReceteResponseObj> ReceteList { get; set; }
    }
}
