/*
 * Points the data layer's connection string at a local listener that accepts connections but never
 * answers. It then ends the database's LISTEN sessions so that RalsarelDbAlerter has to reconnect,
 * and counts the connections that arrive. Exactly one after seven seconds means a reconnection
 * still waiting was not started a second time.
 */
using RALSAREL.Common.StaticData;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace RALSAREL.Tests.StaticData
{
    public class RalsarelDbAlerterTests
    {
        [Fact]
        public void AReconnectionWaitingOnTheServerIsNotStartedAgainBeforeItEnds()
        {
            TestSupport.ConnectDatabase();
            // The alerter is built with null and a handler that does nothing. Its timers are
            // stopped in finally.
            var alerter = new RalsarelDbAlerter(null, (s, e) => { });
            // A server that takes connections but never answers: each reconnection waits on it.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var accepted = new List<Socket>();
            new Thread(() => { try { while (true) { var socket = silent.AcceptSocket(); lock (accepted) accepted.Add(socket); } } catch (SocketException) { } }) { IsBackground = true }.Start();
            try
            {
                // Connection Timeout=30 keeps the single attempt pending well past the
                // seven-second wait below.
                RALSAREL.Data.DependencyController.Build.SetConnectionString(string.Format(
                    "Password={0};User ID={1};database={2};server=127.0.0.1;port={3};Connection Timeout=30;",
                    TestSupport.Password, TestSupport.User, TestSupport.Database, ((IPEndPoint)silent.LocalEndpoint).Port));
                // The server drops the listener's connection.
                TestSupport.Execute("select pg_terminate_backend(pid) from pg_stat_activity where pid <> pg_backend_pid() and datname = current_database() and query like 'LISTEN%'");

                // Any second reconnection started within this window would add another accepted
                // socket and make the count 2.
                Thread.Sleep(7000);
                lock (accepted)
                    Assert.Equal(1, accepted.Count);
            }
            finally
            {
                alerter.StopTimers();
                silent.Stop();
                lock (accepted)
                    accepted.ForEach(socket => socket.Close());
                // ConnectDatabase is called again because the connection string still points at
                // the silent listener.
                TestSupport.ConnectDatabase();
            }
        }
    }
}
