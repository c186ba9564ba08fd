/*
 * Runs LoginRequest's GET and POST helpers against a local HttpListener. A subclass sends each
 * request to the helper for its method. The server echoes a header for a GET and the body for a
 * POST, and answers 404 on any other path. The test expects the echoed text back and an
 * HttpRequestException for the 404.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MultiScreen.velvilix.commonutil;
using Xunit;

namespace MultiScreen.Tests
{
    public class LoginRequestTests
    {
        /// <summary>
        /// Sends POST to MakePostRequest and every other method to MakeGetRequest, so the test
        /// reaches both helpers through one call.
        /// </summary>
        private class EchoRequest : LoginRequest
        {
            public override Task<string> SendRequest(string url, string method, Dictionary<string, string> headers = null, HttpContent body = null)
            {
                return method == "POST" ? MakePostRequest(url, headers, body) : MakeGetRequest(url, headers);
            }
        }

        // Answers three requests on 127.0.0.1: a GET echoes its X-Name header, a POST its body, any
        // other path is not found.
        private static string serve(int count)
        {
            // Port 0 makes the system pick a free port; the probe is stopped at once so
            // HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string prefix = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // The answer loop runs on a worker task, so serve returns the prefix at once; it stops
            // the listener after count requests.
            Task.Run(() =>
            {
                for (int i = 0; i < count; i++)
                {
                    HttpListenerContext context = listener.GetContext();
                    string answer = context.Request.HttpMethod == "POST"
                        ? new StreamReader(context.Request.InputStream).ReadToEnd()
                        : "hello " + context.Request.Headers["X-Name"];
                    // The echo text is still written on a 404, so the test checks the status code
                    // alone.
                    if (context.Request.Url.AbsolutePath != "/echo")
                    {
                        context.Response.StatusCode = 404;
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                listener.Stop();
            });
            return prefix;
        }

        [Fact]
        public async Task SendsGetAndPostAndThrowsOnNotFound()
        {
            // Three requests match the three calls below; a fourth would get no answer.
            string prefix = serve(3);
            var request = new EchoRequest();
            Assert.Equal("hello phone", await request.SendRequest(prefix + "echo", "GET", new Dictionary<string, string> { ["X-Name"] = "phone" }));
            Assert.Equal("{\"a\":1}", await request.SendRequest(prefix + "echo", "POST", null, new StringContent("{\"a\":1}")));
            // "/missing" gets a 404, which the GET helper must turn into an HttpRequestException.
            await Assert.ThrowsAsync<HttpRequestException>(() => request.SendRequest(prefix + "missing", "GET"));
        }
    }
}
