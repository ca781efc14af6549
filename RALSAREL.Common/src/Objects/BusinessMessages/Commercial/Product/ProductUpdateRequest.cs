/*
 * Request holding one untyped item to update.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Commercial.Product
{
    [DataContract]
    public class ProductUpdateRequest : BaseBusinessRequest
    {
        #region Properties
        /// <summary>
        /// Declared as object; under DataContractSerializer a non-primitive runtime value needs to
        /// be a known type.
        /// </summary>
        [DataMember]
        public object UpdateItem { get; set; }
        #endregion
    }
}
