/*
 * Pairs Barkod with IlacAdi; the two-argument constructor sets both, and the parameterless one
 * leaves both null.
 */
namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlIlacSorgu
    {
        public string Barkod { get; set; }
        public string IlacAdi { get; set; }

        public MdlIlacSorgu(string barkod,string ilacAdi)
        {
            Barkod = barkod;
            IlacAdi = ilacAdi;
        }
        public MdlIlacSorgu()
        {

        }
    }
}
