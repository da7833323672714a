// Stand-in for the outside servers the program talks to: one request as the stand-in server read it.
using System;
using System.Collections.Generic;
using System.Text;

namespace StandIn
{
    public class HttpRequest
    {
        public string Method;
        public string Version;
        /// <summary>The full address: from the request line (proxy-style) or the Host header and path.</summary>
        public Uri Url;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];
        /// <summary>The server's data folder (a writable copy).</summary>
        public string DataDir;

        public string Host { get { return this.Url.Host.ToLowerInvariant(); } }

        public string BodyText { get { return Encoding.UTF8.GetString(this.Body); } }

        public string Header(string name)
        {
            string value;
            return this.Headers.TryGetValue(name, out value) ? value : null;
        }
    }
}
