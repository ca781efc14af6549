/*
 * Service status response extended with the raw bytes of a document preview.
 */
namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class RALSARELPreviewResponse : EInvoiceServiceReponse
    {
        public byte[] previewContent { get; set; }
    }
}
