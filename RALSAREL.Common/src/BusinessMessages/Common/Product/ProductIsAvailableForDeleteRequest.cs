/*
 * Request carrying one product id; with no Name set on DataMember, the lowercase property name
 * productId is the wire name, so renaming it changes the contract.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class ProductIsAvailableForDeleteRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// silinmek istenen ürün
        /// </summary>
        [DataMember]
        public int productId { get; set; }
        #endregion
    }
}
