/*
 * Response returning TakasList as an array, not a list, of ralsarel_view_takas_fatura rows.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasSelectByFilterResponse : BaseBusinessResponse
    {
        public ralsarel_view_takas_fatura[] TakasList { get; set; }
    }
}
