/*
 * Sends sale change notices through one process-wide provider to notifiers that each declare
 * whether they want delete or modify notices. A notifier's Subscribe sets its kind and registers
 * it with the provider. NotifyDelete and NotifyModify then build a SatisBilgi and call OnNext on
 * every matching notifier, which raises its eventHandler. The Unsubscriber returned at
 * registration holds the provider's own list, so disposing it removes the notifier from the list
 * the notify methods read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.Objects
{
    public abstract class RalsarelObservable<T> : IObservable<T>
    {
        public abstract IDisposable Subscribe(IObserver<T> observer);
    }

    public class SatisFaturaDurumProvider : RalsarelObservable<SatisBilgi>
    {
        private List<RalsarelNotifier<SatisBilgi>> observers = new List<RalsarelNotifier<SatisBilgi>>();

        private SatisFaturaDurumProvider() { }

        /// <summary>
        /// The private constructor prevents any other instance, so every subscriber shares this one
        /// observers list.
        /// </summary>
        private static readonly SatisFaturaDurumProvider instance = new SatisFaturaDurumProvider();

        public static SatisFaturaDurumProvider Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Only RalsarelNotifier subclasses are stored; any other observer is not added.
        /// </summary>
        public override IDisposable Subscribe(IObserver<SatisBilgi> observer)
        {
            var notifier = observer as RalsarelNotifier<SatisBilgi>;
            // Subscribing the same notifier a second time does not add it again, so it is still
            // notified only once.
            if (notifier != null && !observers.Contains(notifier))
            {
                observers.Add(notifier);
            }

            // An Unsubscriber is returned even when nothing was stored, and disposing one of those
            // removes nothing.
            return new Unsubscriber(observers, observer);
        }

        public void NotifyDelete(int faturaId, string islemNo)
        {
            var value = new SatisBilgi { satisId = faturaId, receteNo = islemNo };
            // ToList takes a snapshot, so a handler that unsubscribes during OnNext does not
            // change the list being enumerated.
            foreach (var item in observers.Where(x => x.Type == NotifierType.Delete).ToList())
            {
                item.OnNext(value);
            }
        }

        public void NotifyModify(string islemNo)
        {
            // satisId is left at its default of 0 here; only receteNo is set.
            var value = new SatisBilgi { receteNo = islemNo };
            foreach (var item in observers.Where(x => x.Type == NotifierType.Modify).ToList())
            {
                item.OnNext(value);
            }
        }
    }

    internal class Unsubscriber : IDisposable
    {
        private List<RalsarelNotifier<SatisBilgi>> _observers;
        private IObserver<SatisBilgi> _observer;

        public Unsubscriber(List<RalsarelNotifier<SatisBilgi>> observers, IObserver<SatisBilgi> observer)
        {
            _observers = observers;
            _observer = observer;
        }

        public void Dispose()
        {
            if (_observer != null)
            {
                _observers.Remove(_observer as RalsarelNotifier<SatisBilgi>);
            }
        }
    }

    public class SatisBilgi
    {
        public int satisId { get; set; }
        public string receteNo { get; set; }
    }

    public abstract class RalsarelNotifier<T> : IObserver<T>
    {
        /// <summary>
        /// Read by the provider at notify time to decide which notify method reaches this notifier.
        /// </summary>
        public NotifierType Type;

        #region Abstract Methods

        public abstract void OnCompleted();

        public abstract void OnError(Exception error);

        public abstract void OnNext(T value);

        #endregion //Abstract Methods
    }

    public class SatisDeleteNotifier : RalsarelNotifier<SatisBilgi>
    {
        IDisposable unsubscriber;
        public EventHandler eventHandler;

        public virtual void Subscribe(IObservable<SatisBilgi> provider)
        {
            // Type is set before registering, so the stored entry already matches NotifyDelete's
            // filter.
            Type = NotifierType.Delete;
            unsubscriber = provider.Subscribe(this);
        }

        public virtual void Unsubscribe()
        {
            // Requires a prior Subscribe, because until then unsubscriber is null.
            unsubscriber.Dispose();
        }

        public override void OnCompleted()
        {

        }

        public override void OnError(Exception error)
        {

        }

        public override void OnNext(SatisBilgi value)
        {
            // The payload is passed as the sender with null event args, so handlers cast sender to
            // SatisBilgi.
            eventHandler?.Invoke(value, null);
        }
    }

    public class SatisModifyNotifier : RalsarelNotifier<SatisBilgi>
    {
        IDisposable unsubscriber;
        public EventHandler eventHandler;

        public virtual void Subscribe(IObservable<SatisBilgi> provider)
        {
            Type = NotifierType.Modify;
            unsubscriber = provider.Subscribe(this);
        }

        public virtual void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        public override void OnCompleted()
        {

        }

        public override void OnError(Exception error)
        {

        }

        public override void OnNext(SatisBilgi value)
        {
            eventHandler?.Invoke(value, null);
        }
    }
}
