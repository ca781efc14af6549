/*
 * Response with no members beyond BaseBusinessResponse.
 */
namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    public class QrCodeSatisaTasiResponse : BaseBusinessResponse
    {
    }
}
