using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using static NixService.Tests.TestSupport;

namespace NixService.Tests
{
    public class ResponseServerTests
    {
        private static string Get(string url)
        {
            using (var response = WebRequest.Create(url).GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void AnswersOneRequestWithNonceQueuesItsStatusAndStops()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = $"http://127.0.0.1:{port}/";
            string status = "installed-" + Guid.NewGuid().ToString("N");

            new ResponseServer(url).Start();
            string body = null;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                try
                {
                    body = Get(url + status);
                    return true;
                }
                catch (WebException)
                {
                    return false;
                }
            }, 5000));

            Assert.Equal(Messages.GetText(), body);
            Assert.Contains($"<Status>{status}</Status>", Column("SELECT JobXml FROM TableJobQueue WHERE JobName = @JobName", new[] { "JobName" }, new[] { "STATUS_UPDATE" }));
            Assert.True(SpinWait.SpinUntil(() =>
            {
                try
                {
                    Get(url + "again");
                    return false;
                }
                catch (WebException)
                {
                    return true;
                }
            }, 5000));
        }
    }
}
