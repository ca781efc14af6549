#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    /// <summary>
    /// An order row with state used by the order cart screen.
    /// </summary>
    [DataContract]
    public class RalsarelUrunSiparisPortal : ralsarel_view_urun_siparis
    {
        #region  Public Properties

        /// <summary>
        /// siparis cart virtual propertysi 
        /// </summary>
        public bool sepette { get; set; }

        /// <summary>     
        /// siparis cart virtual propertysi
        /// </summary>
        public bool selected { get; set; }

        #endregion
    }
}
