using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Provizyon.Evnoro
{
    /// <summary>
    /// evnoro_icmal_faturalar tablosu kaydı ekle response.
    /// </summary>
    [DataContract]
    public class EvnoroIcmalFaturalarInsertResponse : BaseBusinessResponse
    {
        
    }
}
