using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    /// <summary>
    /// Mustahzar Etiket tokluk durum insert işlemi için kullanılan response modeli.
    /// </summary>
    [DataContract]
    public class MustahzarEtiketToklukDurumInsertResponse : BaseBusinessResponse
    {
        
    }
}
