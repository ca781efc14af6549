/*
 * Holds one process-wide static flag, ShowLog, that any code may read or set.
 */
namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class GuncellemeAyarlari
    {
        public static bool ShowLog { get; set; }
    }
}
