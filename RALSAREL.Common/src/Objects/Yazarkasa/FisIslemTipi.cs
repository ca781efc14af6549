/*
 * SATIS aliases Satis (1), and zero has no name here.
 */
namespace RALSAREL.Common.Objects.Yazarkasa
{
    public enum FisIslemTipi
    {
        Satis=1,
        Tahsilat=2,
        SATIS=Satis,
        SatisIptal=3
    }
}
