namespace RALSAREL.Common.Objects.DataBaseTypes
{
    public partial class ralsarel_tbl_fatura_kalem
    {
        /// <summary>
        /// Expiry date of the line's QR codes, matched against UrunMiadQrList.Miad. A field, not a
        /// property: the insert and update argument lists are built from the row's properties.
        /// </summary>
        public System.DateTime miad;
    }
}
