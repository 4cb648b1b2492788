// Stand-in for the Sonic.PickHttp library, which no package registry serves: only what frmMain
// calls. It does a real HTTP GET and hands back the body as text.
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Sonic.PickHttp
{
    public class PickData
    {
        /// <summary>
        /// 采集网页: the body of the page, decoded by the charset that the reply declares, or an
        /// empty string on any failure.
        /// </summary>
        public string PickGetHttpData(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (MemoryStream body = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(body);
                    byte[] bytes = body.ToArray();
                    // The Content-Type header first, then a meta charset in the page, else the system's.
                    Match m = Regex.Match(response.ContentType ?? "", "charset\\s*=\\s*\"?([\\w-]+)", RegexOptions.IgnoreCase);
                    if (!m.Success)
                        m = Regex.Match(Encoding.ASCII.GetString(bytes), "<meta[^>]+charset\\s*=\\s*[\"']?([\\w-]+)", RegexOptions.IgnoreCase);
                    Encoding encoding = m.Success ? Encoding.GetEncoding(m.Groups[1].Value) : Encoding.Default;
                    return encoding.GetString(bytes);
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
