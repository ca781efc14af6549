using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon.Evnoro
{
    /// <summary>
    /// evnoro_icmal_faturalar tablosu kaydı silme response modeli.
    /// </summary>
    [DataContract]
    public class EvnoroIcmalFaturalarDeleteResponse : BaseBusinessResponse
    {
        
    }
}
