/*
 * Generic request and response shapes for select and update calls. Requests carry filters such as
 * date bounds, an id, a name, a barkod string, a ProjectEnums.QrKodTransactionBulunduguYer value
 * or a row range. Responses hand results back typed as object or object[], so callers must cast
 * them to the concrete type.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class ObjectSelectByDateRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Non-nullable, unlike the bounds in the types below, so an unset bound arrives as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime tarihBaslangic { get; set; }
        [DataMember]
        public DateTime tarihBitis { get; set; }
    }

    [DataContract]
    public class ObjectSelectByDateAndIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int id { get; set; }

        /// <summary>
        /// Nullable, so a caller can send no bound at all.
        /// </summary>
        [DataMember]
        public DateTime? tarihBaslangic { get; set; }

        [DataMember]
        public DateTime? tarihBitis { get; set; }
    }

    public class ObjectSelectByNameRequest : BaseBusinessRequest
    {
        [DataMember]
        public string name { get; set; }
        public int id { get; set; }
    }

    public class ObjectSelectByBarkodRequest : BaseBusinessRequest
    {
        [DataMember]
        public string barkod { get; set; }
        public int id { get; set; }
    }

    public class ObjectSelectByBulunduguYerRequest : BaseBusinessRequest
    {
        /// <summary>
        /// A public field rather than a property; DataMember applies to fields as well.
        /// </summary>
        [DataMember]
        public ProjectEnums.QrKodTransactionBulunduguYer BulunduguYer;

        [DataMember]
        public int id { get; set; }
    }

    public class ObjectSelectByDateAndControlRequest : BaseBusinessRequest
    {
        [DataMember]
        public bool control { get; set; }

        [DataMember]
        public DateTime? tarihBaslangic { get; set; }

        [DataMember]
        public DateTime? tarihBitis { get; set; }


    }

    [DataContract]
    public class ObjectSelectByIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public object SelectedByIdItem { get; set; }
    }

    [DataContract]
    public class ObjectSelectByIdListResponse : BaseBusinessResponse
    {
        [DataMember]
        public object SelectedByIdListItem { get; set; }
    }

    public class ObjectSelectByBulunduguYerResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Reuses the SelectedByIdListItem name of the id-list response.
        /// </summary>
        [DataMember]
        public object SelectedByIdListItem { get; set; }
    }


    [DataContract]
    public class ObjectSelectRangeRequest : BaseBusinessRequest
    {
        [DataMember]
        public int StartRow { get; set; }
        [DataMember]
        public int EndRow { get; set; }
    }

    [DataContract]
    public class ObjectSelectRangeResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Array of object, so each element's runtime type must be one the serializer knows.
        /// </summary>
        [DataMember]
        public object[] SelectedByRangeItem { get; set; }
    }

    [DataContract]
    public class ObjectUpdateRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Typed as object, so with DataContractSerializer the concrete type sent must be
        /// registered as a known type.
        /// </summary>
        [DataMember]
        public object UpdateItem { get; set; }
    }

    [DataContract]
    public class ObjectUpdateResponse : BaseBusinessResponse
    {
        [DataMember]
        public object UpdatedItem { get; set; }
    }
}
