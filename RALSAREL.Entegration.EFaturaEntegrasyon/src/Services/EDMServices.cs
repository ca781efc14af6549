/*
 * Holds string constants whose values repeat their own names, giving one place to spell operation
 * names such as Login, SendInvoice and GetInvoiceStatus. The class holds no state and has no
 * behaviour.
 */
namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services
{
    internal class EDMServices
    {
        #region Methods

        public const string CheckUser = "CheckUser";

        public const string CheckCounter = "CheckCounter";

        public const string Login = "Login";

        public const string GetInvoice = "GetInvoice";

        public const string GetEnvelope = "GetEnvelope";

        public const string SendInvoice = "SendInvoice";

        public const string CancelInvoice = "CancelInvoice";

        public const string LoadInvoice = "LoadInvoice";

        public const string GetInvoiceStatus = "GetInvoiceStatus";

        public const string GetInvoiceSerial = "GetInvoiceSerial";

        public const string MarkInvoice = "MarkInvoice";

        /// <summary>
        /// Each value matches its constant name exactly. Renaming a constant without changing its
        /// string keeps the old text in use.
        /// </summary>
        public const string SendInvoiceResponseWithServerSign = "SendInvoiceResponseWithServerSign";

        #endregion Methods
    }
}
