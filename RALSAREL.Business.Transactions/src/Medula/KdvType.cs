namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// A VAT rate in percent (8 for 8 %), with the factor that turns a net amount into a gross one.
    /// </summary>
    public class KdvType
    {
        public decimal KdvOrani { get; private set; }

        public KdvType(decimal kdvOrani)
        {
            KdvOrani = kdvOrani;
        }

        /// <summary>
        /// 1 plus the rate: 1.08 for 8 %, as in KdvHelper.KdvDus.
        /// </summary>
        public decimal KdvCarpan()
        {
            return (100m + KdvOrani) / 100;
        }
    }
}
