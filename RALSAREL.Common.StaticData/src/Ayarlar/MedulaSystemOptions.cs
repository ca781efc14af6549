/*
 * Keeps a user name and a password as process-wide static state, so every caller reads and writes
 * the same two backing fields with no checks and the last value set wins.
 */
namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class MedulaSystemOptions
    {
        /// <summary>
        /// Shared by all callers and null until first assigned.
        /// </summary>
        private static string _kullanici_adi;
        /// <summary>
        /// Medula kullanıcı adı
        /// </summary>
        public static string kullanici_adi
        {
            get
            {
                return _kullanici_adi;
            }
            set
            {
                _kullanici_adi = value;
            }
        }
        private static string _sifre;
        /// <summary>
        /// Medula şifresi
        /// </summary>
        public static string sifre
        {
            get
            {
                return _sifre;
            }
            set
            {
                _sifre = value;
            }
        }
    }
}
