// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
using System.Collections.Generic;

namespace Top.Api
{
    /// <summary>
    /// Base of the responses: the raw body, and the error the service answered with (if any).
    /// </summary>
    public abstract class TopResponse
    {
        public string Body { get; set; }

        public string ErrCode { get; set; }

        public string ErrMsg { get; set; }

        public bool IsError
        {
            get { return !string.IsNullOrEmpty(ErrCode); }
        }

        /// <summary>Fills the response from the "..._response" object of the JSON answer.</summary>
        protected internal abstract void Fill(IDictionary<string, object> json);

        internal static IDictionary<string, object> Child(IDictionary<string, object> json, string name)
        {
            object value;
            if (json != null && json.TryGetValue(name, out value))
                return value as IDictionary<string, object>;
            return null;
        }

        internal static string Text(IDictionary<string, object> json, string name)
        {
            object value;
            if (json != null && json.TryGetValue(name, out value) && value != null)
                return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            return null;
        }
    }
}
