/*
 * Holds e-invoices that are waiting for a notification and passes them one at a time to the
 * attached observers. Callers add items to WaitingInvoiceQueue. SetReadyToNotifyItem then
 * publishes an item: it stores the item in ItemReadyToNotify, removes it from the waiting list and
 * calls Update on each observer with this queue. Observers get the queue rather than the item, so
 * they read the published item from ItemReadyToNotify.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.Objects.Logs;
using System.Reflection;
using RALSAREL.Common.Objects.CommonObjects.Observer;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Models
{
    public class EInvoiceQueue : ISubject
    {
        private readonly List<IObserver> _observers;
        public List<EInvoiceQueueItem> WaitingInvoiceQueue { get; }
        /// <summary>
        /// Holds only the most recently published item, and each SetReadyToNotifyItem call
        /// overwrites it.
        /// </summary>
        public EInvoiceQueueItem ItemReadyToNotify { get; set; }

        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public EInvoiceQueue()
        {
            _observers = new List<IObserver>();
            WaitingInvoiceQueue = new List<EInvoiceQueueItem>();
        }

        public void Attach(IObserver observer)
        {
            _observers.Add(observer);
        }

        public void Detach(IObserver observer)
        {
            _observers.Remove(observer);
        }

        public void Notify()
        {
            foreach (IObserver observer in _observers)
            {
                observer.Update(this);
            }
        }

        public void AddToWaitingInvoiceQueue(EInvoiceQueueItem item)
        {
            WaitingInvoiceQueue.Add(item);
            Log.Debug(item.FaturaNo + " nolu fatura bildirim kuyruğuna eklendi.");
        }

        public void RemoveFromWaitingInvoiceQueue(EInvoiceQueueItem item)
        {
            WaitingInvoiceQueue.Remove(item);
            Log.Debug(item.FaturaNo + " nolu fatura bildirim kuyruğundan silindi.");
        }

        /// <summary>
        /// The item is stored before Notify so that observers can see it, and removed from the
        /// waiting list first so that the list no longer holds it during Update.
        /// </summary>
        public void SetReadyToNotifyItem(EInvoiceQueueItem item)
        {
            ItemReadyToNotify = item;
            RemoveFromWaitingInvoiceQueue(item);
            Notify();
        }
    }
}
