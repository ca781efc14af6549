/*
 * Response returning the invoice's lines as an array of ralsarel_view_takas_fatura_kalem rows in
 * TakasKalemslemList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    public class TakasFaturaKalemSelectByFaturaResponse : BaseBusinessResponse
    {
        public ralsarel_view_takas_fatura_kalem[] TakasKalemslemList { get; set; }
    }
}
