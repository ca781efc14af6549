/*
 * Keeps one lazily created Tracker that sends events to Mixpanel. Events reach it in two ways.
 * GetEvent queues a new event for its caller to fill, and SendPendingEvents later drains that
 * queue in order. SendEvent and the four process helpers send at once. Each send checks the
 * event's own CanSend and a per-name counter, sets up the pharmacy profile from the GLN setting
 * while none exists, stamps token, id and time, and hands the event to ITrack. A ProcessExit
 * handler drains the queue, waiting at most ten seconds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.Track.MixpanelEntegration;
using RALSAREL.Entegration.Track.MixpanelEntegration.Model;
using RALSAREL.Entegration.Track.MixpanelEntegration.Model.Constants;
using RALSAREL.Entegration.Track.Models.Base;
using RALSAREL.Entegration.Track.Models.Events;

namespace RALSAREL.Entegration.Track
{
    /// <summary>
    /// Hands out the one tracker of the program, which sends to Mixpanel.
    /// </summary>
    public static class TrackerSingleton
    {
        /// <summary>
        /// Lock for creating the tracker, so callers on different threads get the same instance.
        /// </summary>
        private static readonly object Sync = new object();
        private static Tracker _tracker;

        public static Tracker GetTracker()
        {
            lock (Sync)
            {
                // The first call builds the Tracker, which also registers its exit handler. Later
                // calls return that same object.
                return _tracker ?? (_tracker = new Tracker(new Mixpanel()));
            }
        }
    }

    /// <summary>
    /// Sends events through an ITrack. Events taken with GetEvent are filled by their owner and
    /// sent together by SendPendingEvents, which also runs when the process exits.
    /// </summary>
    public class Tracker
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ITrack _track;
        /// <summary>
        /// Events handed out by GetEvent that wait for SendPendingEvents. Access is locked on the
        /// list itself, since GetEvent and the drain may run on different threads.
        /// </summary>
        private readonly List<BaseEvent> _pendingEvents = new List<BaseEvent>();
        /// <summary>
        /// Sends per event name over this tracker's life. A name is counted before its send, so a
        /// send that fails still uses up that name's limit.
        /// </summary>
        private readonly Dictionary<string, int> _sentCounts = new Dictionary<string, int>();
        /// <summary>
        /// Set by the first event that passes the checks. Every later event takes its DistinctId
        /// from it.
        /// </summary>
        private BaseUser _user;

        public Tracker(ITrack track)
        {
            _track = track;
            // Wait blocks the exit handler for up to 10 seconds. Sending that has not finished by
            // then is not waited for.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => SendPendingEvents().Wait(TimeSpan.FromSeconds(10));
        }

        public T GetEvent<T>() where T : BaseEvent, new()
        {
            // The event is queued when created, not when filled. A SendPendingEvents run in
            // between sends whatever it holds then, after its Initialize.
            var trackEvent = new T();
            lock (_pendingEvents)
            {
                _pendingEvents.Add(trackEvent);
            }
            return trackEvent;
        }

        public async Task SendPendingEvents()
        {
            List<BaseEvent> events;
            lock (_pendingEvents)
            {
                // The list is copied and cleared under the lock and sent outside it. GetEvent is
                // not held up by network calls, and events added meanwhile wait for the next
                // drain.
                events = new List<BaseEvent>(_pendingEvents);
                _pendingEvents.Clear();
            }
            foreach (var trackEvent in events)
            {
                // Events are sent one at a time. SendEvent logs its own failures and returns
                // false, so one failure does not stop the rest.
                await SendEvent(trackEvent).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Each helper names its ProcessEvent by level, so send counts are kept per level, not per
        /// process name.
        /// </summary>
        public Task<bool> SendProcessFailCriticalEvent(string processName, string message)
        {
            return SendEvent(new ProcessEvent(ProcessEvent.FailCritical, processName, message));
        }

        public Task<bool> SendProcessFailAlertEvent(string processName, string message)
        {
            return SendEvent(new ProcessEvent(ProcessEvent.FailAlert, processName, message));
        }

        public Task<bool> SendProcessFailWarningEvent(string processName, string message)
        {
            return SendEvent(new ProcessEvent(ProcessEvent.FailWarning, processName, message));
        }

        public Task<bool> SendProcessInfoEvent(string processName, string message)
        {
            return SendEvent(new ProcessEvent(ProcessEvent.Info, processName, message));
        }

        /// <summary>
        /// Sends one event unless it says it can't be sent or its name reached its SendLimit in this
        /// run. The first event also creates or updates the pharmacy's profile, named by its GLN
        /// number. Failures are logged and give false.
        /// </summary>
        public async Task<bool> SendEvent(BaseEvent trackEvent)
        {
            try
            {
                // A null event throws here and ends in the catch, giving false.
                if (!trackEvent.IsSendable()) return false;
                lock (_sentCounts)
                {
                    // A name not seen yet leaves count at 0.
                    _sentCounts.TryGetValue(trackEvent.Name, out var count);
                    // With SendLimit 1, the first send finds 0 and passes, storing 1. The second
                    // finds 1 >= 1 and returns false. A limit of -1 skips the check.
                    if (trackEvent.SendLimit >= 0 && count >= trackEvent.SendLimit) return false;
                    _sentCounts[trackEvent.Name] = count + 1;
                }

                if (_user == null)
                {
                    var user = new MpUser();
                    try
                    {
                        // If the setting cannot be read, the error is logged and the profile is
                        // created without the GLN. Every later event then carries that same id.
                        user.DistinctId = EczaneAyarlari.GetValue("gln_no");
                    }
                    catch (Exception e)
                    {
                        Log.Error("[Tracker] GLN numarası okunamadı.", e);
                    }
                    // _user is set before the profile call. If CreateOrUpdateUserProfile throws,
                    // this send returns false and later events do not retry the profile.
                    _user = user;
                    await _track.CreateOrUpdateUserProfile(user).ConfigureAwait(false);
                }

                // Initialize and BeforeSend run just before sending. Token, DistinctId and Time
                // are set after them and replace anything they put there.
                trackEvent.Initialize();
                trackEvent.BeforeSend();
                trackEvent.Token = ApiConstants.Token;
                trackEvent.DistinctId = _user.DistinctId;
                trackEvent.Time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                return await _track.CreateEvent(trackEvent).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // A null event is logged here with an empty name.
                Log.Error("[Tracker] " + trackEvent?.Name + " gönderilemedi.", e);
                return false;
            }
        }
    }
}
