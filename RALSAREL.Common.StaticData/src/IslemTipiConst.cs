/*
 * Integer codes for transaction kinds, from 0 to 5, with -1 kept for None. Being const, they are
 * compiled into callers.
 */
namespace RALSAREL.Common.StaticData {

    public static class IslemTipiConst
    {
        public const int None = -1;
        public const int Alis = 0;
        public const int Satis = 1;
        public const int AlisTakas = 2;
        public const int SatisTakas = 3;
        public const int AlimIade = 4;
        public const int SatisIade = 5;
    }
}
