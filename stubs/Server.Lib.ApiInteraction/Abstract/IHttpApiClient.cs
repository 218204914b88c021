// Replaces the maker's Server.Lib.ApiInteraction, which can't be had here.
using System.Net.Http;
using System.Threading.Tasks;

namespace Server.Lib.ApiInteraction.Abstract
{
    public interface IHttpApiClient
    {
        Task<TResponse> RequestAsync<TResponse, TFail>(string path, object request = null, HttpMethod method = null);
    }
}
