using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Request
{
    // https://tkefatura.turkcell.com.tr/eInvoice/swagger/index.html#operations-Invoice-s_invoice_toPreview
    /// <summary>
    /// TurkcellBaseRequest isimli  Request class'ımız.
    /// </summary>
    public class TurkcellBaseRequest : RestBaseRequest
    {
    }
}
