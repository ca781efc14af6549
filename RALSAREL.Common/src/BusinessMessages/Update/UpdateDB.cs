/*
 * Request carrying a raw UpdateQuery string, and an empty response.
 */
namespace RALSAREL.Common.BusinessMessages.Update
{
   public class UpdateDBRequest:BaseBusinessRequest
    {
        public string UpdateQuery { get; set; }
    }

   public class UpdateDBResponse : BaseBusinessResponse
   {

   }
}
