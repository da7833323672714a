// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
using System.Collections.Generic;

namespace Top.Api
{
    /// <summary>An API request: its method name and its own parameters.</summary>
    public interface ITopRequest<T> where T : TopResponse
    {
        string GetApiName();

        IDictionary<string, string> GetParameters();
    }
}
