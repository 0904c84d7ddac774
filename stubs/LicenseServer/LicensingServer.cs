// Stand-in for the licensing web service that the Licensing client of 013 calls (a vendor host
// this machine lacks): a SOAP endpoint on this machine that refuses every request with a SOAP
// fault, so no licence, installation or login is ever granted.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs.LicenseServer
{
    public sealed class LicensingServer : IDisposable
    {
        public const string RefusalMessage = "Licence refused: the licensing service stand-in grants nothing.";

        private readonly HttpListener listener = new HttpListener();
        private readonly Thread worker;

        /// <summary>Listens on 127.0.0.1 at the given port; Url is the address to give the client.</summary>
        public LicensingServer(int port)
        {
            Url = string.Format("http://127.0.0.1:{0}/Licensing.asmx", port);
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true };
            worker.Start();
        }

        public string Url { get; private set; }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                using (var reader = new StreamReader(context.Request.InputStream)) reader.ReadToEnd();
                var body = Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                    "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>" +
                    "<faultcode>soap:Client</faultcode><faultstring>" + RefusalMessage + "</faultstring>" +
                    "</soap:Fault></soap:Body></soap:Envelope>");
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
