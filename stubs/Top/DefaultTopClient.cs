// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace Top.Api
{
    /// <summary>
    /// Posts a request to the service address it is given (app key, timestamp, JSON format,
    /// version 2.0, MD5 signature over the sorted parameters) and parses the JSON answer.
    /// </summary>
    public class DefaultTopClient : ITopClient
    {
        private readonly string serverUrl;
        private readonly string appKey;
        private readonly string appSecret;

        public DefaultTopClient(string serverUrl, string appKey, string appSecret)
        {
            this.serverUrl = serverUrl;
            this.appKey = appKey;
            this.appSecret = appSecret;
        }

        public T Execute<T>(ITopRequest<T> request) where T : TopResponse
        {
            SortedDictionary<string, string> p = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> kv in request.GetParameters())
            {
                if (!string.IsNullOrEmpty(kv.Value)) p[kv.Key] = kv.Value;
            }
            p["method"] = request.GetApiName();
            p["app_key"] = appKey;
            p["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            p["format"] = "json";
            p["v"] = "2.0";
            p["sign_method"] = "md5";
            p["sign"] = Sign(p, appSecret);

            StringBuilder form = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in p)
            {
                if (form.Length > 0) form.Append('&');
                form.Append(kv.Key).Append('=').Append(Uri.EscapeDataString(kv.Value));
            }
            byte[] body = Encoding.UTF8.GetBytes(form.ToString());
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(serverUrl);
            http.Method = "POST";
            http.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            http.Timeout = 30000;
            using (Stream s = http.GetRequestStream())
            {
                s.Write(body, 0, body.Length);
            }
            string text;
            using (HttpWebResponse response = (HttpWebResponse)http.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }
            return Parse<T>(request.GetApiName(), text);
        }

        internal static T Parse<T>(string apiName, string text) where T : TopResponse
        {
            T result = Activator.CreateInstance<T>();
            result.Body = text;
            IDictionary<string, object> root = new JavaScriptSerializer().DeserializeObject(text) as IDictionary<string, object>;
            IDictionary<string, object> error = TopResponse.Child(root, "error_response");
            if (error != null)
            {
                result.ErrCode = TopResponse.Text(error, "code");
                result.ErrMsg = TopResponse.Text(error, "msg");
                return result;
            }
            string name = apiName.StartsWith("taobao.") ? apiName.Substring(7) : apiName;
            result.Fill(TopResponse.Child(root, name.Replace('.', '_') + "_response"));
            return result;
        }

        internal static string Sign(IDictionary<string, string> parameters, string secret)
        {
            StringBuilder query = new StringBuilder(secret);
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                if (kv.Key != "sign") query.Append(kv.Key).Append(kv.Value);
            }
            query.Append(secret);
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
                StringBuilder sign = new StringBuilder();
                foreach (byte b in hash) sign.Append(b.ToString("X2"));
                return sign.ToString();
            }
        }
    }
}
