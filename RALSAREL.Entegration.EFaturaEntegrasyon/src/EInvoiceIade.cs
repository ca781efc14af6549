/*
 * Plain data holder pairing a DateTime with an invoice number string.
 */
using System;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class EInvoiceIade
    {
        public DateTime IadeInvoinceDate { get; set; }
        public String IadeInvoinceNo { get; set; }
    }
}
