/*
 * Request naming a single product by UrunId; as a non-nullable int it defaults to 0 when the
 * caller never sets it.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MustahzarEnvanterTekrarOlusturRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// urun id'si 
        /// </summary>
        public int UrunId
        {
            get;
            set;
        }

        #endregion

    }
}
