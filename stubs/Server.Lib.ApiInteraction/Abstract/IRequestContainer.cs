// Replaces the maker's Server.Lib.ApiInteraction, which can't be had here.
using System.Collections.Generic;

namespace Server.Lib.ApiInteraction.Abstract
{
    public interface IRequestContainer
    {
        IDictionary<string, string> Headers { get; }
    }
}
