/*
 * Request message whose only member is the int HastaID.
 */
namespace RALSAREL.Common.BusinessMessages.Current
{
    public class HastaGecmisSatislarSelectByIdRequest : BaseBusinessRequest
    {
        public int HastaID { get; set; }
    }
}
