// Replaces the maker's Server.Lib.ApiInteraction, which can't be had here.
using Server.Lib.ApiInteraction.Abstract;
using System.Collections.Generic;

namespace Server.Lib.ApiInteraction.Concrete
{
    public class RequestContainer : IRequestContainer
    {
        public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();
    }
}
