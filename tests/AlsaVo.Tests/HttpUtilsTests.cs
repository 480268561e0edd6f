/*
 * Tests HttpUtils.Get and HttpUtils.Post against a one-shot HttpListener on a free loopback port.
 * The listener echoes the request's content type, body and path, so the client's result shows what
 * was sent. ServeOnce captures any exception type name from the client instead of rethrowing it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using AlsaVo;
using Xunit;

namespace AlsaVo.Tests
{
    public class HttpUtilsTests
    {
        /// <summary>
        /// Answers one request: GET /text with 200, POST with 201 and the body back, anything else 404.
        /// </summary>
        private static async Task<string> ServeOnce(Func<string, Task> client)
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so HttpListener can claim that port for its prefix.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string prefix = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            using var listener = new HttpListener { Prefixes = { prefix } };
            listener.Start();
            // The continuation is async, so ContinueWith yields a Task<Task>; Unwrap makes served
            // finish only when the response has been written and closed.
            Task served = listener.GetContextAsync().ContinueWith(async task =>
            {
                HttpListenerContext context = task.Result;
                string body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
                string path = context.Request.Url.AbsolutePath;
                // The method is tested before the path, so a POST to any path gets 201; a GET gets
                // 200 only for /text.
                context.Response.StatusCode = context.Request.HttpMethod == "POST" ? 201 : path == "/text" ? 200 : 404;
                // For a GET the content type is null, so the echo is a space followed by the path,
                // for example " /text".
                byte[] answer = Encoding.UTF8.GetBytes(context.Request.ContentType + " " + body + path);
                await context.Response.OutputStream.WriteAsync(answer);
                context.Response.Close();
            }).Unwrap();
            string result = null;
            // The continuation never throws, so success leaves result null and a failure stores
            // the inner exception's type name.
            await client(prefix).ContinueWith(t => result = t.Exception?.InnerException?.GetType().Name);
            // Waiting for the server side keeps the listener alive until its answer is sent, even
            // when the client failed.
            await served;
            return result;
        }

        [Fact]
        public async Task Get_returns_the_text_and_Post_sends_json()
        {
            string text = null;
            Assert.Null(await ServeOnce(async url => text = await HttpUtils.Get(url + "text")));
            Assert.Equal(" /text", text);

            HttpResponseMessage response = null;
            Assert.Null(await ServeOnce(async url => response = await HttpUtils.Post(url + "post", new UpdateUrls { lnx = "l" })));
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            // The JSON echo shows that unset fields are written as null and that the fields appear
            // in the order win, mac, lnx.
            Assert.Equal("application/json; charset=utf-8 {\"win\":null,\"mac\":null,\"lnx\":\"l\"}/post", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task Get_throws_on_an_error_status()
        {
            // The listener answers /missing with 404, and Get turns that status into an
            // HttpRequestException.
            Assert.Equal(nameof(HttpRequestException), await ServeOnce(url => HttpUtils.Get(url + "missing")));
        }
    }
}
