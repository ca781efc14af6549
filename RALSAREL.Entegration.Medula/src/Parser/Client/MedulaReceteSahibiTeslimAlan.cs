/*
 * Holds two patient records, Hastsa and TeslimAlan, with no behavior of its own.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
namespace RALSAREL.Entegration.Medula.Parser.Client
{
    public class MedulaReceteSahibiTeslimAlan
    {
        public ralsarel_tbl_cari_hasta Hastsa { get; set; }
        public ralsarel_tbl_cari_hasta TeslimAlan { get; set; }
    }
}
