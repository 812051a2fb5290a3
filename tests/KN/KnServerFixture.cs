/*
 * Starts one Kn_Server for the xUnit "KnServer" collection, stops it afterwards, and supplies the
 * Receiver that queue tests hand to Kn_QueueCore. The fixture finds a free loopback port and
 * points Kn_DataMemory._Config at it. It then starts the server there on a fresh temp database
 * file, which Dispose deletes after stopping the server. Receiver queues each callback as a Reply,
 * and Next takes them out one at a time in arrival order.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using KN_Common;
using KnServer;
using Xunit;

namespace Tests.KN
{
    // The server stand-in on a free loopback port with a new database; Kn_DataMemory._Config points at it.
    public class KnServerFixture : IDisposable
    {
        private readonly Kn_Server _Server;
        private readonly string _DbPath = Path.Combine(Path.GetTempPath(), "knserver-" + Guid.NewGuid().ToString("N") + ".db");

        public KnServerFixture()
        {
            // Port 0 makes the system pick a free port. The probe is stopped so that the server
            // can bind that port next.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Kn_DataMemory._Config.ServerAddress = "127.0.0.1";
            Kn_DataMemory._Config.ServerPort = port;
            _Server = new Kn_Server(_DbPath, "127.0.0.1", port);
            _Server.Start();
        }

        public void Dispose()
        {
            _Server.Stop();
            File.Delete(_DbPath);
        }
    }

    [CollectionDefinition("KnServer")]
    public class KnServerCollection : ICollectionFixture<KnServerFixture>
    {
    }

    // A receiver that keeps each reply in arrival order.
    public class Receiver : Kn_IDataSync
    {
        public class Reply
        {
            public string Error;
            public DataTable Data;
            public SqlExModule Module;
            public int RequestID;
        }

        /// <summary>
        /// ReceiveData adds and Next takes without any further locking, and a waiting Next returns
        /// as soon as a reply is added.
        /// </summary>
        private readonly BlockingCollection<Reply> _Replies = new BlockingCollection<Reply>();

        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            // Data stays null when the reply's object is not a DataTable.
            _Replies.Add(new Reply() { Error = errorMsg, Data = data as DataTable, Module = module, RequestID = requestID });
        }

        public bool IsDestroyed()
        {
            return false;
        }

        public Reply Next()
        {
            Reply reply;
            // Waits up to 30 000 ms, so a missing reply fails the test instead of hanging it.
            Assert.True(_Replies.TryTake(out reply, 30000), "no reply within 30 s");
            return reply;
        }
    }
}
