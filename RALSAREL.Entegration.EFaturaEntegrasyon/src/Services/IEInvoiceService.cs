using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services
{
    /// <summary>
    /// What callers can ask of any e-invoice provider; EInvoiceService implements it.
    /// </summary>
    public interface IEInvoiceService
    {
        EInvoiceStatus SendInvoice(EInvoice eFatura, string destinationUrn);
        EInvoiceStatus UpdateInvoice(EInvoice eFatura, string destinationUrn);
        /// <summary>
        /// Cancel needs only the invoice type and UUID, not the invoice or a destination URN.
        /// </summary>
        EInvoiceStatus CancelInvoice(EFaturaTuru efaturaTuru, string UUID);
        RALSARELPreviewResponse PreviewInvoice(EInvoice eFatura, EFaturaIcerikTipi previewType, string destinationUrn);
        List<RalsarelResponseDocument> GetInvoiceList(EInvoiceQueryRequest queryRequest);
        RalsarelResponseDocument GetOutboundInvoice(EFaturaTuru eFaturaTuru, string documentID, EFaturaIcerikTipi type);
        RalsarelResponseDocument GetInvoice(EFaturaTuru eFaturaTuru, EFaturaYonu efaturaYonu, string UUID, EFaturaIcerikTipi contentType);
        EInvoiceStatus GetInvoiceStatus(EFaturaTuru eFaturaTuru, EFaturaYonu eFaturaYonu, string UUID);
        EInvoiceServiceReponse SendEInvoiceResponse(string id, string uuid, EFaturaTicariIslemTuru islemTuru);
        /// <summary>
        /// Scoped to one prefix and one year. It returns an int rather than a full document id.
        /// </summary>
        int GetLastInvoiceId(EFaturaTuru efaturaTuru, string prefix, int year);
        List<string> GetEInvoiceAliasList(string vknTckn);
        bool IsEInvoiceUser(string vknTckn);
        int GetCreditCount();
        RALSARELCustomerInfoResponse GetCustomerInfo(string vkn);
        /// <summary>
        /// One flag state is applied to every UUID in the list, all in one direction.
        /// </summary>
        EInvoiceServiceReponse MarkEInvoice(List<string> eInvoiceUuidList, EFaturaYonu direction, EFaturaIsaret okumaDurum);
    }
}
