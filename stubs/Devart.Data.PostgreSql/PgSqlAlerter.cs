// Stand-in for Devart dotConnect for PostgreSQL (PgSqlAlerter and its event args), which is not
// served. LISTENs on the channel through Npgsql and raises Alert for every NOTIFY, from a
// background thread; a broken connection raises Error and stops the listener.
using System;
using System.Threading;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlAlerter : IDisposable
    {
        private Thread listener;
        private volatile bool stopping;

        public PgSqlAlerter()
        {
        }

        public PgSqlAlerter(PgSqlConnection connection, string alertName)
        {
            Connection = connection;
            AlertName = alertName;
        }

        public PgSqlConnection Connection { get; set; }

        public string AlertName { get; set; }

        public bool IsActive => listener != null && listener.IsAlive;

        public event EventHandler<PgSqlAlerterAlertEventArgs> Alert;

        public event EventHandler<PgSqlAlerterErrorEventArgs> Error;

        /// <summary>Opens the connection when it is closed and starts listening.</summary>
        public void Start()
        {
            if (IsActive)
            {
                return;
            }
            if (Connection.State != System.Data.ConnectionState.Open)
            {
                Connection.Open();
            }
            Connection.Inner.Notification += OnNotification;
            using (var command = new NpgsqlCommand("LISTEN \"" + AlertName.Replace("\"", "\"\"") + "\"", Connection.Inner))
            {
                command.ExecuteNonQuery();
            }
            stopping = false;
            listener = new Thread(Listen) { IsBackground = true, Name = "PgSqlAlerter " + AlertName };
            listener.Start();
        }

        /// <summary>Stops listening; the connection stays as it is.</summary>
        public void Stop()
        {
            stopping = true;
            if (listener != null && listener != Thread.CurrentThread)
            {
                listener.Join(2000);
            }
            listener = null;
            if (Connection != null)
            {
                Connection.Inner.Notification -= OnNotification;
                if (Connection.State == System.Data.ConnectionState.Open)
                {
                    using (var command = new NpgsqlCommand("UNLISTEN \"" + AlertName.Replace("\"", "\"\"") + "\"", Connection.Inner))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        public void Dispose()
        {
            try
            {
                Stop();
            }
            catch (Exception)
            {
            }
        }

        private void Listen()
        {
            try
            {
                while (!stopping)
                {
                    Connection.Inner.Wait(250);
                }
            }
            catch (Exception ex)
            {
                if (!stopping)
                {
                    Connection.Inner.Notification -= OnNotification;
                    Error?.Invoke(this, new PgSqlAlerterErrorEventArgs(ex));
                }
            }
        }

        private void OnNotification(object sender, NpgsqlNotificationEventArgs e)
        {
            if (e.Channel == AlertName)
            {
                Alert?.Invoke(this, new PgSqlAlerterAlertEventArgs(e.Channel, e.Payload, e.PID));
            }
        }
    }

    public class PgSqlAlerterAlertEventArgs : EventArgs
    {
        public PgSqlAlerterAlertEventArgs(string alertName, string payload, int pid)
        {
            AlertName = alertName;
            Payload = payload;
            Pid = pid;
        }

        public string AlertName { get; }

        public string Payload { get; }

        public int Pid { get; }
    }

    public class PgSqlAlerterErrorEventArgs : EventArgs
    {
        public PgSqlAlerterErrorEventArgs(Exception alerterException)
        {
            AlerterException = alerterException;
        }

        public Exception AlerterException { get; }

        /// <summary>Set by the handler to say that the alerter is given up.</summary>
        public bool Terminated { get; set; }
    }
}
