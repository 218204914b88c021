/*
 * Starts FavoriteService in-process before the tests of a class using this fixture and disposes it
 * after them. The tests reach the service through Host and share the one RequestContainer.
 */
using Microsoft.AspNetCore.Builder;
using Server.Lib.ApiInteraction.Concrete;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Server.Syverex.Favorite.SDK.Tests
{
    // Starts the stand-in of the Favorite service in-process on a free loopback port.
    public class FavoriteServiceFixture : IAsyncLifetime
    {
        private WebApplication _app;

        public string Host { get; private set; }
        public RequestContainer RequestContainer { get; } = new RequestContainer();

        public async Task InitializeAsync()
        {
            // Port 0 lets the operating system pick a free port, and the Warning log level keeps
            // routine request logs out of the test output.
            _app = FavoriteService.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            await _app.StartAsync();
            // Urls gives the bound address, including the port the system picked, which is only
            // known once StartAsync has run.
            Host = _app.Urls.First();
        }

        public Task DisposeAsync() => _app.DisposeAsync().AsTask();
    }
}
