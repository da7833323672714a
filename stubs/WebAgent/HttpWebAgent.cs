// Stands in for WebAgent.HttpWebAgent of the WebAgent library (not obtainable): a small HTTP
// client over HttpWebRequest with the members the program calls.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace WebAgent
{
    /// <summary>
    /// Set Url (and Method, Header, Cookie, PostData, Referer as needed), then UploadData()
    /// performs the request and returns the response body. Errors are thrown.
    /// </summary>
    public class HttpWebAgent
    {
        private string referer;

        public HttpWebAgent()
        {
            Method = "GET";
        }

        public string Url { get; set; }

        /// <summary>"GET" (default) or "POST".</summary>
        public string Method { get; set; }

        /// <summary>One raw header line, "Name:value".</summary>
        public string Header { get; set; }

        /// <summary>A raw cookie string, sent as the Cookie header.</summary>
        public string Cookie { get; set; }

        /// <summary>Form body, sent as UTF-8.</summary>
        public string PostData { get; set; }

        /// <summary>Referer; surrounding blanks and tabs are dropped.</summary>
        public string Referer
        {
            get { return referer; }
            set { referer = value == null ? null : value.Trim(); }
        }

        public byte[] UploadData()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = string.IsNullOrEmpty(Method) ? "GET" : Method.ToUpperInvariant();
            request.Timeout = 30000;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0)";
            if (!string.IsNullOrEmpty(Header))
            {
                int colon = Header.IndexOf(':');
                string name = colon < 0 ? Header.Trim() : Header.Substring(0, colon).Trim();
                string value = colon < 0 ? "" : Header.Substring(colon + 1).Trim();
                if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    request.ContentType = value;
                else
                    request.Headers[name] = value;
            }
            if (!string.IsNullOrEmpty(Cookie))
                request.Headers[HttpRequestHeader.Cookie] = Cookie;
            if (!string.IsNullOrEmpty(Referer))
                request.Referer = Referer;
            if (request.Method != "GET" && PostData != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(PostData);
                if (string.IsNullOrEmpty(request.ContentType))
                    request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
