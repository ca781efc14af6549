/*
 * Response returning a single integer Id, zero when not set.
 */
namespace RALSAREL.Common.BusinessMessages.Yazarkasa
{
    public class BekoOperationInsertResponse : BaseBusinessResponse
    {
        public int Id { get; set; }

    }
}
