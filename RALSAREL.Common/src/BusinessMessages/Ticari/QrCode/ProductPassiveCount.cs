using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    /// <summary>
    /// Quantity of one product to deactivate, with its inventory tracking record.
    /// </summary>
    public class ProductPassiveCount
    {
        /// <summary>
        /// urunun emanet olup olmadigi
        /// </summary>
        public bool emanet { get; set; }

        /// <summary>
        /// deaktif edilecek urun id
        /// </summary>
        public int urun_id { get; set; }

        /// <summary>
        /// deaktif edilecek urun adedi
        /// </summary>
        public int adet { get; set; }

        /// <summary>
        /// Inventory tracking record written for this deactivation.
        /// </summary>
        public ralsarel_rpt_envanter_takip envanter_kayit { get; set; }
    }
}
