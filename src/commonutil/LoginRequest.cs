/*
 * Abstract base for HTTP calls: a subclass implements SendRequest and can build on MakeRequest,
 * which sends through one HttpClient per instance, returns the response body as a string, and logs
 * and rethrows failures.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace MultiScreen.velvilix.commonutil
{
    abstract class LoginRequest
    {
        private readonly HttpClient _client;

        public abstract Task<string> SendRequest(string url, string method, Dictionary<string, string> headers = null, HttpContent body = null);

        public LoginRequest()
        {
            var httpClientHandler = new HttpClientHandler();

            // Uses the proxy Utils.GetSystemProxy reports; when it reports none, proxying is
            // turned off and requests connect directly.
            if(Utils.GetSystemProxy() != null) {
                httpClientHandler.Proxy = Utils.GetSystemProxy();
            } else {
                httpClientHandler.UseProxy = false;
            }

            _client = new HttpClient(httpClientHandler);
        }

        protected async Task<string> MakeRequest(string method, string url, Dictionary<string, string> headers = null, HttpContent body = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), url);

            // 添加请求头
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    // Headers go on the request, so only request headers belong here; content
                    // headers such as Content-Type must be set on the body.
                    request.Headers.Add(header.Key, header.Value);
                }
            }

            // 添加请求体
            if (body != null)
            {
                request.Content = body;
            }

            try
            {
                // ConfigureAwait(false) lets the continuation resume on any thread instead of the
                // caller's context.
                HttpResponseMessage response = await _client.SendAsync(request).ConfigureAwait(false);
                // Non-2xx status codes become an HttpRequestException here, so callers get a
                // string only for successful responses.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch (HttpRequestException e)
            {
                LoggerUtils.Error("An error occurred while sending the request: " + e.Message);
                // throw; rethrows the original exception with its stack trace, so the caller still
                // sees the failure after it is logged.
                throw;
            }
            catch (Exception e)
            {
                LoggerUtils.Error("An unexpected error occurred: " + e.Message);
                throw;
            }
        }

        // 提供一个具体的请求方法
        public async Task<string> MakeGetRequest(string url, Dictionary<string, string> headers = null)
        {
            return await MakeRequest(HttpMethod.Get.Method, url, headers);
        }

        // 提供一个具体的请求方法
        public async Task<string> MakePostRequest(string url, Dictionary<string, string> headers = null, HttpContent body = null)
        {
            return await MakeRequest(HttpMethod.Post.Method, url, headers, body);
        }
    }
}
