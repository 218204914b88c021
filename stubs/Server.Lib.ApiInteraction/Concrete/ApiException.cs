// Replaces the maker's Server.Lib.ApiInteraction, which can't be had here.
using System;
using System.Net;

namespace Server.Lib.ApiInteraction.Concrete
{
    public class ApiException<TFail> : Exception
    {
        public ApiException(HttpStatusCode statusCode, TFail fail) : base($"{(int)statusCode} {statusCode}: {fail}")
        {
            StatusCode = statusCode;
            Fail = fail;
        }

        public HttpStatusCode StatusCode { get; }
        public TFail Fail { get; }
    }
}
