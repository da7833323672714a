// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
namespace Top.Api
{
    /// <summary>Runs one API request and returns its parsed response.</summary>
    public interface ITopClient
    {
        T Execute<T>(ITopRequest<T> request) where T : TopResponse;
    }
}
