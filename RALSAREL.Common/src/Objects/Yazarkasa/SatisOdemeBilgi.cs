/*
 * One payment as public fields: a SatisOdemeTipi, an amount, a POS bank number and two string
 * parameters.
 */
namespace RALSAREL.Common.Objects.Yazarkasa
{
    public class SatisOdemeBilgi
    {
        public SatisOdemeTipi OdemeTipi;
        public decimal OdemeTutar;
        public int PosBankaNo;
        public string Parametre1;
        public string Parametre2;
    }

}
