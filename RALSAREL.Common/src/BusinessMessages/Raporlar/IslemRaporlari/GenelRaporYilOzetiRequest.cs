/*
 * Request type that adds no fields of its own to BaseBusinessRequest.
 */
namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    public class GenelRaporYilOzetiRequest : BaseBusinessRequest
    {
        
    }
}
