/*
 * Row type for one note text attached to a report by rapor_id.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes
{
    public class ralsarel_tbl_hasta_rapor_aciklama : DataBaseTypes
    {
        public int id { get; set; }

        public int rapor_id { get; set; }

        public string aciklama { get; set; }
    }
}
