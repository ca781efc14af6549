/*
 * Values are declared out of order and skip 5. Enum.GetValues returns them sorted by value, not by
 * declaration.
 */
namespace RALSAREL.Common.Objects.RXMini
{
    public enum RxEtilesimCallType
    {
        None=0,
        IlacEtkilesim=1,
        Endikasyon=2,
        BesinIlac=3,

        KontEndikasyon=4,
        Bobrek=9,
        Karaciger=10,
        Diyaliz=11,
        Gebelik=12,
        Emzirme=13,
        OnemliUyarilar=6,

        Doping=7,
        SutAnaliz=8
    }
}
