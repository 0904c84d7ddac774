// Stand-in for the error report server that the main program's ReportSending.ReportSender posts
// a crash report to (a host of the product's maker this machine lacks): an HTTP endpoint on this
// machine that takes each posted report (ReportSendInfo's XML), keeps it and answers 200.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace Stubs.ReportServer
{
    public sealed class ErrorReportServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> reports = new List<string>();

        /// <summary>Listens on 127.0.0.1 at the given port.</summary>
        public ErrorReportServer(int port)
        {
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The bodies of the reports received, in order.</summary>
        public string[] Reports
        {
            get { lock (reports) return reports.ToArray(); }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    string body = reader.ReadToEnd();
                    lock (reports) reports.Add(body);
                }
                context.Response.StatusCode = 200;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
