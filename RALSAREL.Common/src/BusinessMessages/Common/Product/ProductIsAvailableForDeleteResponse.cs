#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Reports whether a product can be deleted and, if not, the reason.
    /// </summary>
    [DataContract]
    public class ProductIsAvailableForDeleteResponse : BaseBusinessResponse
    {
        #region  Public Properties

        /// <summary>
        /// 1-) daha once alış ve satış yapılmamış mı?
        /// 2-) ürüne ait daha önceden switch case girisi yapılmamış mı?
        /// 3-) silinen urün ilacsa daha önceden switch case girisi yapılmamış mı?
        /// </summary>
        [DataMember]
        public bool isAvailable { get; set; }

        /// <summary>
        /// A message for the user; it matters mainly when isAvailable is false.
        /// </summary>
        [DataMember]
        public string errorText { get; set; }
        #endregion
    }
}
