/*
 * Response returning the updated item as an object and a flag for whether the price changed.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Commercial.Product
{
    [DataContract]
    public class ProductUpdateResponse : BaseBusinessResponse
    {
        #region Properties

        [DataMember]
        public object UpdatedItem { get; set; }

        /// <summary>
        /// Defaults to false when never assigned.
        /// </summary>
        [DataMember]
        public bool IsPriceChanged { get; set; }

        #endregion
    }
}
