// Stand-in for the Publ.com portal that the main program's portal client (PublisherApi.Client.
// PublisherServiceClient over 013's Publ/API2 web reference) and publication client
// (WebClient.PublicationClient) call (a host of the product's maker this machine lacks): an HTTP
// endpoint on this machine that answers the SOAP calls the program makes, signs in any account (no
// real accounts), keeps the publications and collections made and the files uploaded, in memory,
// and answers with them. Files: PUT /files/<id> takes a publication's zip, GET /files/<id> gives the
// files of it the link names as a zip, GET /books/<id>/<path> one file (the publication's address).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace Stubs.PublPortal
{
    public sealed class PortalServer : IDisposable
    {
        private static readonly XNamespace Api = "http://schemas.ralnevan.com/Publ/API2";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener listener = new HttpListener();
        private readonly string root;
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly Dictionary<int, Book> books = new Dictionary<int, Book>();
        private readonly Dictionary<int, Series> series = new Dictionary<int, Series>();
        private int lastId;

        private class Book
        {
            public string Name, UrlName;
            public bool Trashed;
            public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        }

        private class Series
        {
            public string Name, UrlName;
            public List<int> BookIds = new List<int>();
        }

        /// <summary>Listens on 127.0.0.1 at the given port; Url is the address of its API2 service.</summary>
        public PortalServer(int port)
        {
            root = string.Format("http://127.0.0.1:{0}/", port);
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url
        {
            get { return root + "Publ/API2.asmx"; }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                byte[] body;
                lock (books)
                {
                    try { body = Answer(context.Request, context.Response); }
                    catch (Exception e) { context.Response.StatusCode = 500; body = Encoding.UTF8.GetBytes(e.Message); }
                }
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private byte[] Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string[] path = request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, 3);
            var input = new MemoryStream();
            request.InputStream.CopyTo(input);
            if (path[0] == "Publ")
            {
                response.ContentType = "text/xml; charset=utf-8";
                XElement call = XDocument.Parse(Encoding.UTF8.GetString(input.ToArray())).Descendants(Soap + "Body").Elements().First();
                var answer = new XElement(Api + (call.Name.LocalName + "Result"), Call(call.Name.LocalName, call.Elements().FirstOrDefault()));
                return Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                    new XElement(Api + (call.Name.LocalName + "Response"), answer)))).ToString());
            }
            Book book;
            if (path.Length < 2 || !books.TryGetValue(int.Parse(path[1]), out book))
            {
                response.StatusCode = 404;
                return new byte[0];
            }
            if (path[0] == "files" && request.HttpMethod == "PUT")
            {
                using (var zip = new ZipArchive(new MemoryStream(input.ToArray())))
                    book.Files = zip.Entries.Where(e => e.Name != "").ToDictionary(e => e.FullName, e => Read(e.Open()));
                return new byte[0];
            }
            if (path[0] == "files")
            {
                string[] include = Split(request.QueryString["include"]), exclude = Split(request.QueryString["exclude"]);
                var output = new MemoryStream();
                using (var zip = new ZipArchive(output, ZipArchiveMode.Create, true))
                    foreach (var file in book.Files.Where(f => (include.Length == 0 || include.Any(f.Key.StartsWith)) && !exclude.Any(f.Key.StartsWith)))
                        using (Stream entry = zip.CreateEntry(file.Key).Open())
                            entry.Write(file.Value, 0, file.Value.Length);
                return output.ToArray();
            }
            byte[] content;
            if (!book.Files.TryGetValue(path.Length > 2 && path[2] != "" ? path[2] : "index.html", out content))
                response.StatusCode = 404;
            return content ?? new byte[0];
        }

        private object[] Call(string name, XElement request)
        {
            if (name == "Authenticate")
            {
                if (string.IsNullOrEmpty(Text(request, "Username")))
                    return Error("BadLogin", "A login name is needed.");
                string token = Guid.NewGuid().ToString("N");
                tokens.Add(token);
                return new object[] { new XElement(Api + "AuthToken", token) };
            }
            if (name == "CreateTrialAccount")
            {
                int id = ++lastId;
                return new object[] { new XElement(Api + "Email", "trial" + id + "@example.com"), new XElement(Api + "Password", Guid.NewGuid().ToString("N").Substring(0, 8)) };
            }
            if (!tokens.Contains(Text(request, "AuthToken") ?? ""))
                return Error("SessionIsNotAuthorized", "The session is not signed in.");
            int[] ids = Ints(request, "Ids");
            switch (name)
            {
                case "GetBooks":
                    int parent;
                    IEnumerable<int> found = ids.Length > 0 ? ids.Where(books.ContainsKey)
                        : int.TryParse(Text(request, "ParentId"), out parent) ? series[parent].BookIds.Where(books.ContainsKey)
                        : books.Keys.Where(id => books[id].Trashed == (Text(request, "Scope") == "Trash"));
                    return new object[] { new XElement(Api + "Books", found.Select(id => new XElement(Api + "BookInfo",
                        new XElement(Api + "Id", id), new XElement(Api + "Name", books[id].Name), new XElement(Api + "UrlName", books[id].UrlName),
                        new XElement(Api + "Url", root + "books/" + id + "/" + Entry(books[id])), new XElement(Api + "Size", books[id].Files.Values.Sum(f => (long)f.Length))))) };
                case "UpdateBook":
                    XElement sent = request.Element(Api + "Book");
                    int bookId = Text(request, "Create") == "true" ? ++lastId : int.Parse(Text(sent, "Id"));
                    if (!books.ContainsKey(bookId))
                        books[bookId] = new Book();
                    books[bookId].Name = Text(sent, "Name") ?? books[bookId].Name;
                    books[bookId].UrlName = Text(sent, "UrlName") ?? books[bookId].UrlName;
                    return new object[] { new XElement(Api + "Id", bookId) };
                case "DeleteBooks":
                    foreach (int id in ids.Where(books.ContainsKey).ToList())
                        if (Text(request, "Action") == "Erase")
                            books.Remove(id);
                        else
                            books[id].Trashed = Text(request, "Action") == "Trash";
                    return new object[0];
                case "GetFiles":
                    return new object[] { new XElement(Api + "Url", root + "files/" + Text(request, "BookId") + "?include=" +
                        HttpUtility.UrlEncode(string.Join(",", Texts(request, "IncludePrefixes"))) + "&exclude=" + HttpUtility.UrlEncode(string.Join(",", Texts(request, "ExcludePrefixes")))) };
                case "GetSeries":
                    return new object[] { new XElement(Api + "Series", series.Select(s => new XElement(Api + "SeriesInfo",
                        new XElement(Api + "Id", s.Key), new XElement(Api + "Name", s.Value.Name), new XElement(Api + "UrlName", s.Value.UrlName)))) };
                case "UpdateSeries":
                    int seriesId = Text(request, "Id") == null || Text(request, "Id") == "" ? ++lastId : int.Parse(Text(request, "Id"));
                    if (!series.ContainsKey(seriesId))
                        series[seriesId] = new Series();
                    series[seriesId].Name = Text(request, "Name") ?? series[seriesId].Name;
                    series[seriesId].UrlName = Text(request, "UrlName") ?? series[seriesId].UrlName;
                    series[seriesId].BookIds.AddRange(Ints(request, "BookIds").Except(series[seriesId].BookIds));
                    return new object[] { new XElement(Api + "Id", seriesId) };
                case "DeleteSeries":
                    // Within a series (SeriesId) the books leave it (Trash) or come back (Restore);
                    // else the series named are removed.
                    int within;
                    if (int.TryParse(Text(request, "SeriesId"), out within))
                        series[within].BookIds = Text(request, "Action") == "Restore" ? series[within].BookIds.Union(ids).ToList() : series[within].BookIds.Except(ids).ToList();
                    else
                        foreach (int id in ids)
                            series.Remove(id);
                    return new object[0];
            }
            return Error("InvalidOperation", "The portal stand-in does not serve " + name + ".");
        }

        /// <summary>
        /// The page a publication opens at: its index.html, the first one in its folders when it
        /// has none at the top.
        /// </summary>
        private static string Entry(Book book)
        {
            return book.Files.ContainsKey("index.html") ? "" : book.Files.Keys.FirstOrDefault(name => name.EndsWith("/index.html")) ?? "";
        }

        private static object[] Error(string number, string message)
        {
            return new object[] { new XElement(Api + "Error", new XElement(Api + "Number", number), new XElement(Api + "Message", message)) };
        }

        private static string Text(XElement parent, string name)
        {
            XElement element = parent == null ? null : parent.Element(Api + name);
            return element == null || (string)element.Attribute(XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "nil") == "true" ? null : element.Value;
        }

        private static string[] Texts(XElement parent, string name)
        {
            XElement element = parent.Element(Api + name);
            return element == null ? new string[0] : element.Elements().Select(e => e.Value).ToArray();
        }

        private static int[] Ints(XElement parent, string name)
        {
            return Texts(parent, name).Select(int.Parse).ToArray();
        }

        private static string[] Split(string list)
        {
            return string.IsNullOrEmpty(list) ? new string[0] : list.Split(',');
        }

        private static byte[] Read(Stream stream)
        {
            using (stream)
            {
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
