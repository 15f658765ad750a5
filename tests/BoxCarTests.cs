/*
 * Checks BoxCarNotifier's subscribe, individual and broadcast calls over HTTP against a
 * BoxCarServer.Program that is started once on a free loopback port and shared by every test in
 * the class.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Fendania.BoxCarDotNet;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BoxCarNotifier against the BoxCar stand-in on loopback.
    /// </summary>
    public class BoxCarTests
    {
        /// <summary>
        /// The field is static, so one server serves every test, and its subscribers persist
        /// between tests; each test therefore uses its own API key to keep its subscriber list
        /// apart.
        /// </summary>
        private static readonly string baseUrl = StartServer();

        private static string StartServer()
        {
            // Binding to port 0 lets the system pick a free port, and stopping the listener at
            // once leaves that port for the server to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string url = "http://127.0.0.1:" + port + "/api/";
            var server = new BoxCarServer.Program(url);
            // The thread is a background thread so that the blocking Run loop does not keep the
            // test process alive once the tests end.
            new Thread(server.Run) { IsBackground = true }.Start();
            return url;
        }

        private static BoxCarNotifier Notifier(string apiKey, string email)
        {
            // SentFrom and UniqueId 42 come back in the delivery reply as from_screen_name and
            // from_remote_service_id "42".
            return new BoxCarNotifier { BaseURL = baseUrl, ApiKey = apiKey, ApiSecret = "secret", Email = email, SentFrom = "Home Server SMART", UniqueId = 42 };
        }

        [Fact]
        public void SubscribeUserAddsTheAddressToTheKey()
        {
            var response = Notifier("subscribe", "alice@example.com").SubscribeUser();

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("{\"subscribed\":\"alice@example.com\"}", response.Content);
        }

        [Fact]
        public void NotifyIndividualReachesOnlyThatSubscriberAndGivesTheCallerA404ForOthers()
        {
            Notifier("individual", "alice@example.com").SubscribeUser();
            Notifier("individual", "bob@example.com").SubscribeUser();

            var delivered = Notifier("individual", "alice@example.com").NotifyIndividual("Disk 0 is hot");
            // carol never subscribed under this key, so the server answers 404.
            var refused = Notifier("individual", "carol@example.com").NotifyIndividual("Disk 0 is hot");

            Assert.Equal("{\"delivered_to\":[\"alice@example.com\"],\"from_screen_name\":\"Home Server SMART\",\"from_remote_service_id\":\"42\"}", delivered.Content);
            Assert.Equal(HttpStatusCode.NotFound, refused.StatusCode);
        }

        [Fact]
        public void NotifyBroadcastReachesEverySubscriberOfTheKeyOnlyWithTheSecret()
        {
            Notifier("broadcast", "alice@example.com").SubscribeUser();
            Notifier("broadcast", "bob@example.com").SubscribeUser();
            Notifier("elsewhere", "carol@example.com").SubscribeUser();

            // Broadcast needs no Email. The second notifier sends no ApiSecret and gets 401, and
            // carol, subscribed under another key, is left out of the delivery.
            var response = Notifier("broadcast", null).NotifyBroadcast("Disk 1 is failing");
            var unsigned = new BoxCarNotifier { BaseURL = baseUrl, ApiKey = "broadcast" }.NotifyBroadcast("Disk 1 is failing");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("{\"delivered_to\":[\"alice@example.com\",\"bob@example.com\"],\"from_screen_name\":\"Home Server SMART\",\"from_remote_service_id\":\"42\"}", response.Content);
            Assert.Equal(HttpStatusCode.Unauthorized, unsigned.StatusCode);
        }
    }
}
