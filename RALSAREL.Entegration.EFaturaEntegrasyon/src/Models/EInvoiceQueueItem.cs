/*
 * Describes one invoice waiting in the notification queue: its number, UUID, type, direction,
 * commercial response kind, status and a check counter. It can also write its current status to
 * the debug log.
 */
using System;
using RALSAREL.Common.Objects.Logs;
using System.Reflection;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Models
{
    public class EInvoiceQueueItem
    {
        public EInvoiceQueueItemType ItemType { get; set; }
        public String FaturaNo { get; set; }
        public String FaturaUuid { get; set; }
        public EInvoiceStatus FaturaDurumu { get; set; }
        public EFaturaTuru FaturaTuru { get; set; }
        public EFaturaYonu FaturaYonu { get; set; }
        public Int32 CheckCount { get; set; }
        public EFaturaTicariIslemTuru FaturaTicariIslemTuru { get; set; }

        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Reads the message, code and description of FaturaDurumu, so FaturaDurumu must be set
        /// first; a null status throws NullReferenceException.
        /// </summary>
        public void LogState()
        {
            Log.Debug("[EInvoiceState] - " + this.FaturaNo + " nolu faturanın durumu ayarlandı. Fatura durumu: " 
                                            + this.FaturaDurumu.StatusMessage + ", Durum kodu: " + this.FaturaDurumu.StatusCode + ", Açıklama: " + this.FaturaDurumu.StatusDescription);
        }
    }
}
