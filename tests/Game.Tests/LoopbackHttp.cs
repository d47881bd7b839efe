using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

// A loopback HTTP server on a free port, answering each request with handle(request, body);
// no answer is a 404.
sealed class LoopbackHttp : IDisposable
{
    readonly HttpListener m_listener = new HttpListener();
    public readonly string Url;

    public LoopbackHttp(Func<HttpListenerRequest, byte[], byte[]> handle)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + port + "/";
        m_listener.Prefixes.Add(Url);
        m_listener.Start();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = m_listener.GetContext();
                    var body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    byte[] answer = handle(context.Request, body.ToArray());
                    if (answer == null)
                    {
                        context.Response.StatusCode = 404;
                        context.Response.StatusDescription = "Not Found";
                        answer = new byte[0];
                    }
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
            }
        }) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        m_listener.Close();
    }
}
