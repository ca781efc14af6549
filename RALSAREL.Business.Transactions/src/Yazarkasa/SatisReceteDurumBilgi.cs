/*
 * Carries SatisFaturaId, the IkpElden flag and the IkpTutar amount together, with no behaviour of
 * its own.
 */
namespace RALSAREL.Business.Transactions.Yazarkasa
{
    public class SatisReceteDurumBilgi
    {
        public int SatisFaturaId { get; set; }
        public bool IkpElden { get; set; }       
        public decimal IkpTutar { get; set; }
        public SatisReceteDurumBilgi()
        {

        }

    }
}
