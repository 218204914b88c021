// Replaces the maker's Server.Lib.ApiInteraction, which can't be had here.
using System;
using System.Net.Http;

namespace Server.Lib.ApiInteraction.Concrete
{
    public class HttpClientHandler
    {
        public HttpClientHandler(string host) => HttpClient = new HttpClient { BaseAddress = new Uri(host.TrimEnd('/') + "/") };

        public HttpClient HttpClient { get; }
    }
}
