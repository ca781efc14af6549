using RALSAREL.Common.BusinessMessages.CommonMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages
{
    /// <summary>
    /// Creates or refreshes the column settings of a user for a view (fun_sutun_bilgi_insert_update);
    /// InsertedItem holds the resulting ralsarel_tbl_sutun_bilgi rows.
    /// </summary>
    [DataContract]
    public class SutunBilgiInsertUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public int KullaniciId { get; set; }
        [DataMember]
        public string ViewName { get; set; }
    }

    [DataContract]
    public class SutunBilgiInsertUpdateResponse : ObjectInsertResponse
    {
    }
}
