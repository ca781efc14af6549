/*
 * Message types for reading and updating ralsarel_tbl_yetkilendirme_fonksiyon data. The select
 * response and the update request carry the same AutFunction and PageFunctionList pair, so a
 * selected result can be edited and sent back in the same shape.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Authentication
{
    [DataContract]
    public class YetkilendirmeFonksiyonSelectByGroupIdRequest : BaseBusinessRequest
    {
        /// <summary>
        /// The request's only own members are this user type and the admin flag below.
        /// </summary>
        [DataMember]
        public int UserType { get; set; }

        [DataMember]
        public bool IsUserAdmin { get; set; }
    }

    [DataContract]
    public class YetkilendirmeFonksiyonSelectByGroupIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_yetkilendirme_fonksiyon AutFunction { get; set; }

        [DataMember]
        public List<AuthenticationFunction> PageFunctionList { get; set; }
    }

    [DataContract]
    public class YetkilendirmeFonksiyonUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_yetkilendirme_fonksiyon AutFunction { get; set; }

        [DataMember]
        public List<AuthenticationFunction> PageFunctionList { get; set; }
    }

    /// <summary>
    /// Adds no members of its own.
    /// </summary>
    [DataContract]
    public class YetkilendirmeFonksiyonUpdateResponse : BaseBusinessResponse
    { }
}
