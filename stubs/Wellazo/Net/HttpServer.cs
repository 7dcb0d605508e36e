// Stand-in for the maker's Wellazo.Net.Web.Server library (not available here): a small web
// server that answers GET requests with the files under the program's folder.
using System;
using System.IO;
using System.Net;

namespace Wellazo.Net.Web.Server
{
    public class HttpServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string root = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Starts listening on prefix + port, for example "http://*:" and 8080.
        /// </summary>
        public HttpServer(string prefix, int port)
        {
            listener.Prefixes.Add(prefix + port + "/");
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        private void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Answer, null);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            using (var response = context.Response)
            {
                var file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
                if (context.Request.HttpMethod != "GET" || !file.StartsWith(root) || !File.Exists(file))
                {
                    response.StatusCode = 404;
                    return;
                }
                var data = File.ReadAllBytes(file);
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
            }
        }
    }
}
