// Stand-in for the 1688 offer search (search.china.alibaba.com), which cannot be reached here.
// It listens on 127.0.0.1 at the port that it is given, and the program reaches it as its HTTP
// proxy (stubs/run sets http_proxy). A GET of /selloffer/-{hex keyword}.html is answered from the
// offers file, in the shape and encoding of the site's pages; any other request gets 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace AlibabaRank.Stubs
{
    class Program
    {
        // The query fragments of frmMain's filter boxes; an offer passes one when its marks name it.
        static readonly string[] Filters = { "onlineStatus=yes", "isOnlyAlipay=true", "isCreditFlag=true", "mixWholesale=true", "tags=1538" };

        /// <summary>
        /// search PORT OFFERS-FILE: the offers file has a header line, then title, company, sales,
        /// price and marks (filter names joined by ','), tab-separated.
        /// </summary>
        static void Main(string[] args)
        {
            string[][] offers = File.ReadAllLines(args[1]).Skip(1).Select(l => l.Split('\t')).ToArray();
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    // The proxy's request line holds the whole address: GET http://host/path?query HTTP/1.1
                    string line = reader.ReadLine();
                    if (line == null)
                        continue;
                    string target = line.Split(' ')[1];
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    byte[] body = Page(offers, new Uri(new Uri("http://search.china.alibaba.com"), target));
                    string head = body == null
                        ? "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n"
                        : "HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=gbk\r\nContent-Length: " + body.Length + "\r\n";
                    // Mono reuses a proxy's connection unless Proxy-Connection says close.
                    byte[] headBytes = Encoding.ASCII.GetBytes(head + "Connection: close\r\nProxy-Connection: close\r\n\r\n");
                    stream.Write(headBytes, 0, headBytes.Length);
                    if (body != null)
                        stream.Write(body, 0, body.Length);
                }
            }
        }

        /// <summary>
        /// The search page for the address in GBK, or null where it is not an offer search.
        /// </summary>
        static byte[] Page(string[][] offers, Uri uri)
        {
            Match m = Regex.Match(uri.AbsolutePath, "^/selloffer/-((?:[0-9A-Fa-f]{2})*)\\.html$");
            if (!m.Success)
                return null;
            // The keyword's bytes, as CodeKeyWord wrote them in hex from Encoding.Default.
            string hex = m.Groups[1].Value;
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            string keyword = Encoding.Default.GetString(bytes);

            string[] pairs = uri.Query.TrimStart('?').Split('&');
            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string pair in pairs.Where(p => p.Contains("=")))
                query[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);

            IEnumerable<string[]> found = offers.Where(o => o[0].IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0);
            foreach (string filter in Filters.Where(f => pairs.Contains(f)))
                found = found.Where(o => o[4].Split(',').Contains(filter.Split('=')[0]));
            string sortType = query.ContainsKey("sortType") ? query["sortType"] : "";
            if (sortType == "saleQuantity" || sortType == "price")
            {
                Func<string[], decimal> key = o => decimal.Parse(sortType == "price" ? o[3] : o[2]);
                found = query.ContainsKey("descendOrder") && query["descendOrder"] == "true"
                    ? found.OrderByDescending(key)
                    : found.OrderBy(key);
            }
            int page = query.ContainsKey("beginPage") ? int.Parse(query["beginPage"]) : 1;
            int pageSize = query.ContainsKey("pageSize") ? int.Parse(query["pageSize"]) : 40;

            StringBuilder html = new StringBuilder("<html><body>\n<ul class=\"sw-mod-popOfferImgs\">\n");
            foreach (string[] o in found.Skip((page - 1) * pageSize).Take(pageSize))
                html.Append("<li><ul><li class=\"title\">" + o[0] + "</li><li class=\"company\">" + o[1] + "</li></ul></li>\n");
            html.Append("</ul>\n<script>var coaseParam = {};</script>\n</body></html>\n");
            return Encoding.GetEncoding("gbk").GetBytes(html.ToString());
        }
    }
}
