/*
 * Two QR kinds: QrKod is pinned to 0 and MiadQr takes 1.
 */
namespace RALSAREL.Common.BusinessMessages
{
    public enum QrKodGuncellemeQrTipi
    {
        QrKod = 0,
        MiadQr

    }
}
