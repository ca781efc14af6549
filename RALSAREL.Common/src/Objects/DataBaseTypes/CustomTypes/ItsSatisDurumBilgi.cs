/*
 * Holds the new and old values of four sale fields. IsModified reports a change only when some
 * pair differs and an old GLN exists.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes
{
    public class ItsSatisDurumBilgi : DataBaseTypes
    {
        public string yeni_gln { get; set; }
        public string yeni_kurum_kodu { get; set; }
        public string yeni_recete_no { get; set; }
        public string yeni_hasta_tckn { get; set; }

        public string eski_gln { get; set; }
        public string eski_kurum_kodu { get; set; }
        public string eski_recete_no { get; set; }
        public string eski_hasta_tckn { get; set; }


        public bool IsModified()
        {
            // All four pairs are compared with string equality, so null and empty count as
            // different. Any single differing pair falls through to the checks below.
            if (this.yeni_gln == this.eski_gln)
                if (this.yeni_kurum_kodu == this.eski_kurum_kodu)
                    if (this.yeni_recete_no == this.eski_recete_no)
                        if (this.yeni_hasta_tckn == this.eski_hasta_tckn)
                            return false;
            // A blank old GLN means there is nothing to compare against. For example, eski_gln
            // null and yeni_gln set still returns false.
            if (string.IsNullOrWhiteSpace(this.eski_gln))
                return false;
            return true;
        }
    }
}
