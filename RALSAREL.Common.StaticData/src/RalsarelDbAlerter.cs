/*
 * Each notification payload is parsed into a RalsarelAlertEventArgs for the alert handler. When
 * the alerter reports an error, its handlers are detached and a one-second timer retries with a
 * growing interval. After the sixth tick, the error handler is told the connection is disabled. A
 * five-second timer then reports and retries until a reconnection succeeds. Both timer callbacks
 * share the _timer field and the _ticking flag, so only one tick runs at a time.
 */
using System;
using System.Data.Common;
using System.Linq;
using Devart.Data.PostgreSql;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Common.StaticData
{
    /// <summary>
    /// Listens on the ralsarel_db_notification channel and reconnects when the listener reports an
    /// error.
    /// </summary>
    public class RalsarelDbAlerter
    {
        private readonly EventHandler _alertEvent;
        private readonly EventHandler _connectionErrorEvent;
        private PgSqlConnection _connection;
        private PgSqlAlerter _recipient;
        private PgSqlAlerterErrorEventArgs _errorAlertEventArgs;
        private bool _isTerminated;
        const string AlerterName = "ralsarel_db_notification";
        /// <summary>
        /// Reading this property calls StartConnection. If the connection is not open, it creates
        /// and starts a new alerter rather than only reporting state.
        /// </summary>
        public bool IsDbConnected
        {
            get
            {
                return StartConnection();
            }
        }

        /// <summary>
        /// CloseConnection does nothing here because no alerter exists yet. InitConnection must run
        /// before StartConnection, which reads _connection.State.
        /// </summary>
        public RalsarelDbAlerter(EventHandler alertEvent, EventHandler connectionErrorEvent)
        {
            _alertEvent = alertEvent;
            _connectionErrorEvent = connectionErrorEvent;
            CloseConnection();
            InitConnection();
            StartConnection();
        }

        /// <summary>
        /// Only creates the PgSqlConnection from the shared command executer's connection string;
        /// it does not open it.
        /// </summary>
        void InitConnection()
        {
            var commandExecuter = Build.GetCommandExecuter();
            _connection = new PgSqlConnection(commandExecuter.DbConnectionBuilder.ConnectionString);
        }

        /// <summary>
        /// When startRecipient is false, a new alerter is created but no handlers are attached and
        /// it is not started.
        /// </summary>
        bool StartConnection(bool startRecipient = true)
        {
            // If the connection is not open, a new alerter replaces _recipient. When it is
            // started, true is returned at once without checking the connection state. A failure
            // is logged and falls through to the checks below.
            if (_connection.State != System.Data.ConnectionState.Open)
            {
                try
                {
                    _recipient = new PgSqlAlerter(_connection, AlerterName);
                    if (startRecipient)
                    {
                        _recipient.Alert += recipient_Alert;
                        _recipient.Error += recipient_Error;
                        _recipient.Start();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    SystemHelpers.SaveExceptionLog(ex);
                }
            }

            // Nothing in this class clears _isTerminated once set. From then on, every call
            // disposes the current alerter and starts a fresh one with handlers attached.
            if (_isTerminated)
            {
                _recipient.Dispose();
                _recipient = null;
                
                _recipient = new PgSqlAlerter(_connection, AlerterName);
                _recipient.Alert += recipient_Alert;
                _recipient.Error += recipient_Error;
                _recipient.Start();
            }
            return _connection.State == System.Data.ConnectionState.Open;
        }

        /// <summary>
        /// Bağlantı koptuğu zaman refresh işlemi yapar
        /// </summary>
        /// <returns></returns>
        bool RefreshConnection()
        {
            // Rebuilds from scratch: stop the old alerter and close its connection, create a new
            // connection, then start a new alerter. Any exception yields false.
            try
            {
                CloseConnection();
                InitConnection();
                return StartConnection();
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }
            return false;
        }

        public void CloseConnection()
        {
            if (_recipient != null)
            {
                try
                {
                    _recipient.Stop();
                    _connection.Close();
                }
                catch (Exception ex)
                {
                    SystemHelpers.SaveExceptionLog(ex);
                }
            }
        }

        private void recipient_Alert(object sender, PgSqlAlerterAlertEventArgs e)
        {
            if (_alertEvent != null)
            {
                // The payload is two pipe-separated integers, for example "2|15", which gives
                // AlertType (AlerTypes)2 and AlertKod 15. An empty payload, or one with an empty
                // part such as "2|", raises nothing.
                var payLoad = e.Payload;
                if (!string.IsNullOrEmpty(payLoad))
                {
                    var str = payLoad.Split('|');
                    if (str.Any(string.IsNullOrEmpty))
                    {
                        return;
                    }
                    _alertEvent.Invoke(null, new RalsarelAlertEventArgs { AlertType = (AlerTypes)Convert.ToInt32(str[0]), AlertKod = Convert.ToInt32(str[1]) });
                }
            }
        }

        private void recipient_Error(object sender, PgSqlAlerterErrorEventArgs pgSqlAlerterErrorEventArgs)
        {
            if (_connectionErrorEvent != null)
            {
                // Detaching the handlers keeps the failed alerter from raising further alerts or
                // errors into this instance.
                _recipient.Alert -= recipient_Alert;
                _recipient.Error -= recipient_Error;

                try
                {
                    StartConnection(false);
                }
                catch (Exception ex)
                {
                    SystemHelpers.SaveExceptionLog(ex);
                }

                // A later error while the timer exists restarts its countdown instead of creating
                // another timer.
                if (_timer == null)
                {
                    _timer = new System.Timers.Timer(1000);
                    _timer.Enabled = true;
                    _timer.Elapsed += timer_Elapsed;
                    _timer.Start();
                }
                else
                {
                    _timer.Stop();
                    _timer.Start();
                }
            }
        }

        System.Timers.Timer _timer;
        int _i;
        // Set while a tick runs: a tick that comes while a reconnection still waits is skipped.
        int _ticking;

        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Interlocked.Exchange sets the flag and returns its old value, so a tick that finds
            // it already set leaves at once.
            if (System.Threading.Interlocked.Exchange(ref _ticking, 1) == 1)
            {
                return;
            }
            _i++;
            // Integer arithmetic sets the next interval: _i = 1 → 1500 ms, 2 → 2000, 3 → 2500, 4 →
            // 3000, 5 → 3500, 6 → 4000.
            _timer.Interval = 1000 + (2000 * _i / 4);
            // Ticks 1 to 4 try to reconnect and stop the timer on success, and tick 5 only waits.
            // Tick 6 marks the alerter terminated, reports Disable without Retry, and switches to
            // the five-second retry timer.
            if (_i < 5)
            {
                var refreshConnection = RefreshConnection();
                if (refreshConnection)
                {
                    _timer.Stop();
                }
            }
            else if (_i > 5 && !_isTerminated)
            {
                _isTerminated = true;
                if (_errorAlertEventArgs != null)
                {
                    _errorAlertEventArgs.Terminated = _isTerminated;
                }
                _connectionErrorEvent.Invoke(null, new RalsarelNetworkConnectionErrorArgs { Disable = true, Retry = false });
                _timer.Stop();

                _tryCount = 0;
                _timer = new System.Timers.Timer(5000);
                _timer.Enabled = true;
                _timer.Elapsed += timer_ElapsedRetryConnection;
                _timer.Start();
            }
            _ticking = 0;
        }

        int _tryCount;
        void timer_ElapsedRetryConnection(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            if (System.Threading.Interlocked.Exchange(ref _ticking, 1) == 1)
            {
                return;
            }
            // Each attempt reports Disable with Retry and the running count, then reconnects. On
            // success it reports Disable false with RestartDbAlerter and drops the timer, so a
            // later error creates a new one.
            _tryCount++;
            _connectionErrorEvent.Invoke(null, new RalsarelNetworkConnectionErrorArgs { Disable = true, Retry = true, RetryCount = _tryCount });
            var refreshConnection = RefreshConnection();
            if (refreshConnection)
            {
                _timer.Stop();
                _connectionErrorEvent.Invoke(null, new RalsarelNetworkConnectionErrorArgs { Disable = false, RestartDbAlerter = true });
                _timer = null;
            }
            _ticking = 0;
        }

        /// <summary>
        /// Stops the timer and the alerter but does not close the connection.
        /// </summary>
        public void StopTimers()
        {
            _timer?.Stop();
            _recipient?.Stop();
        }
    }

    public class RalsarelAlertEventArgs : EventArgs
    {
        public AlerTypes AlertType { get; set; }
        public int AlertKod { get; set; }
    }

    /// <summary>
    /// Filled by the reconnection timers with three combinations. Disable true with Retry false is
    /// sent when the fast timer gives up. Disable true with Retry and RetryCount is sent on each
    /// slow attempt. Disable false with RestartDbAlerter is sent after a successful attempt.
    /// </summary>
    public class RalsarelNetworkConnectionErrorArgs : EventArgs
    {
        public bool Disable { get; set; }
        public bool Retry { get; set; }
        public int RetryCount { get; set; }
        public bool RestartDbAlerter { get; set; }
    }
}
