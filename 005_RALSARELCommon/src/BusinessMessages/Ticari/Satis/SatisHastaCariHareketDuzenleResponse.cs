using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    /// <summary>
    /// Returns the sale id and whether its invoice is to be updated.
    /// </summary>
    [DataContract]
    public class SatisHastaCariHareketDuzenleResponse : BaseBusinessResponse
    {
        public int SatisFaturaId { get; set; }
        public bool FaturaGuncellenecek { get; set; }
    }
}
