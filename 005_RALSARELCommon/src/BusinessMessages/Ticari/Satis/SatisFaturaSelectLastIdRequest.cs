using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    /// <summary>
    /// Flags select which kind of sale is asked for.
    /// </summary>
    [DataContract]
    public class SatisFaturaSelectLastIdRequest : BaseBusinessRequest
    {
        public bool Filtre { get; set; }
        public bool Receteli { get; set; }
        public bool Medulali { get; set; }
    }
}
