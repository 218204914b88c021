/*
 * Runs each SDK client against the in-process service that FavoriteServiceFixture starts, and
 * checks both what the calls return and the ApiException they throw when a call is refused. xUnit
 * builds the fixture once for the class and hands it to a new ClientTests instance for every test.
 * All tests therefore talk to one running service with one RequestContainer and one in-memory set
 * of users. Failures come back as ApiException<TFail>, where Fail is a CreateFail or PatchFail
 * value, or the raw response text when the request fails validation.
 */
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.Favorite.SDK.Concrete.Customer;
using Server.Syverex.Favorite.SDK.Concrete.Inner;
using Server.Syverex.Favorite.SDK.Enums;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using Server.Syverex.Favorite.SDK.Models.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Server.Syverex.Favorite.SDK.Tests
{
    // Each test has its own user ids, so that they don't share the stand-in's state.
    public class ClientTests : IClassFixture<FavoriteServiceFixture>
    {
        private readonly FavoriteServiceFixture _service;
        /// <summary>
        /// A new client is built for each test instance, but every one of them points at the
        /// fixture's single host.
        /// </summary>
        private readonly UserSettingsClient _userSettings;

        public ClientTests(FavoriteServiceFixture service)
        {
            _service = service;
            _userSettings = new UserSettingsClient(service.Host, service.RequestContainer);
        }

        /// <summary>
        /// Most tests call this first, because the other user calls work on the settings it
        /// creates. IsDemo true is what InitCreatesStoppedSettings then asserts.
        /// </summary>
        private Task<UserSettingsResponse> Init(int userId) => _userSettings.InitAsync(new SettingsInitRequest { UserId = userId, IsDemo = true });

        [Fact]
        public async Task GetChangelogReturnsTheVersions()
        {
            var changelog = await new ChangelogClient(_service.Host, _service.RequestContainer).GetChangelog();

            Assert.Equal(new[] { "1.0", "1.1" }, changelog.Items.Select(item => item.V));
        }

        [Fact]
        public async Task InitCreatesStoppedSettings()
        {
            var settings = await Init(101);

            Assert.True(settings.IsDemo);
            Assert.Equal(StatusEnum.Stopped, settings.Status.Status);
        }

        [Fact]
        public async Task InitOfAUserWithSettingsFailsWithExists()
        {
            await Init(102);

            // The first init must have succeeded, so that this second one meets an existing user.
            // ThrowsAsync demands exactly ApiException<CreateFail>, not a derived type.
            var exception = await Assert.ThrowsAsync<ApiException<CreateFail>>(() => Init(102));
            Assert.Equal(CreateFail.Exists, exception.Fail);
        }

        [Fact]
        public async Task SwitchFromDemoToRealKeepsTheSettings()
        {
            var demo = await Init(103);

            var real = await _userSettings.SwitchFromDemoToRealAsync(new DataByUserRequest { UserId = 103 });

            Assert.False(real.IsDemo);
            // An equal SettingId shows that the switch changes the existing settings rather than
            // creating new ones.
            Assert.Equal(demo.SettingId, real.SettingId);
        }

        [Fact]
        public async Task GetReturnsTheUsersSettingsAndThePairs()
        {
            var settings = await Init(104);

            var response = await _userSettings.GetAsync(new DataByUserRequest { UserId = 104 });

            Assert.Equal(settings.SettingId, response.UserSettings.SettingId);
            // Assert.Equal compares the sequences in order, so the market categories must come
            // back in exactly this order.
            Assert.Equal(new[] { "USDT", "BTC" }, response.PairsDicts.PairMarketCategories.Select(category => category.Name));
        }

        [Fact]
        public async Task PatchChangesOnlyTheFieldsGiven()
        {
            var before = await Init(105);

            var after = await _userSettings.PatchAsync(new SettingsPatchRequest { UserId = 105, PercentPrice = 3, PairSet = new List<int> { 1 } });

            Assert.Equal(3, after.PercentPrice);
            Assert.Equal(new[] { 1 }, after.Pairs);
            // PercentVolume is left null in the patch, so it must still equal the value that init
            // set.
            Assert.Equal(before.PercentVolume, after.PercentVolume);
        }

        [Fact]
        public async Task PatchOfAUserWithoutSettingsFailsWithNotFound()
        {
            // User 106 is never initialised, so the exception must carry both HTTP 404 and
            // PatchFail.NotFound.
            var exception = await Assert.ThrowsAsync<ApiException<PatchFail>>(() => _userSettings.PatchAsync(new SettingsPatchRequest { UserId = 106, PercentPrice = 3 }));

            Assert.Equal(HttpStatusCode.NotFound, exception.StatusCode);
            Assert.Equal(PatchFail.NotFound, exception.Fail);
        }

        [Fact]
        public async Task StartAndStopChangeTheStatus()
        {
            await Init(107);
            var user = new DataByUserRequest { UserId = 107 };

            Assert.Equal(StatusEnum.Started, (await _userSettings.StartAsync(user)).Status);
            Assert.Equal(StatusEnum.Stopped, (await _userSettings.StopAsync(user)).Status);
        }

        [Fact]
        public async Task GetStatusesReturnsThePeriodsOfTheRange()
        {
            await Init(108);
            await _userSettings.StartAsync(new DataByUserRequest { UserId = 108 });
            // From lies an hour back, before this test's init, so the range covers the stopped
            // period from init and the started period after it, in that order.
            var from = DateTimeOffset.UtcNow.AddHours(-1);

            var statuses = await _userSettings.GetStatuesesAsync(new StatusRangeRequest { UserId = 108, From = from });

            Assert.Equal(new[] { StatusEnum.Stopped, StatusEnum.Started }, statuses.Data.Select(period => period.Status));
            // To before From fails the request's validation, so the failure body is plain text and
            // the exception is typed by string. Its message is the same one
            // DataCompareAttributeTests checks.
            var exception = await Assert.ThrowsAsync<ApiException<string>>(() => _userSettings.GetStatuesesAsync(new StatusRangeRequest { UserId = 108, From = from, To = from.AddHours(-1) }));
            Assert.Contains("From date must be earlier than end date.", exception.Fail);
        }

        [Fact]
        public async Task CandidatesSnapshotReturnsTheScoresThatPassTheSettings()
        {
            await Init(109);

            var snapshot = await new CandidatesMemSnapshotClient(_service.Host, _service.RequestContainer).GetAsync(new DataByUserRequest { UserId = 109 });

            // User 109 keeps init's default thresholds, so these fixed pair ids and favorite flags
            // hold only as long as those defaults and the service's score data stay unchanged.
            Assert.Equal(new[] { 1, 1, 4 }, snapshot.Candidates.Select(candidate => candidate.PairScore.PairId));
            Assert.Equal(new[] { false, true, true }, snapshot.Candidates.Select(candidate => candidate.IsFavorite));
        }

        [Fact]
        public async Task CandidateHistoryIsNarrowedAndPaged()
        {
            await Init(110);

            // PairId narrows the candidates to pair 1, and Take 1 pages the result down to one
            // row.
            var history = await new CandidateHistoryClient(_service.Host, _service.RequestContainer).GetHistory(new CandidateHistoryRequest { UserId = 110, PairId = 1, Take = 1 });

            // Total counts both matches found before paging, while Data holds only the one row
            // that Take allowed.
            Assert.Equal(2, history.Total);
            Assert.Equal("BTC", Assert.Single(history.Data).ScoreByTimeFrameSetup.BaseAsset);
        }

        [Fact]
        public async Task TradingSignalIsThePairsLatestScore()
        {
            // User 111 is never initialised, yet the call succeeds, because the signal is looked
            // up by pair symbol alone.
            var signal = await new ScoreMemSnapshotClient(_service.Host, _service.RequestContainer).GetAsync(new TradingSignalRequest { UserId = 111, PairSymbol = "BTCUSDT" });

            // The expected price comes from the service's score data for the latest BTCUSDT score.
            Assert.Equal(100500, signal.CurPrice);
        }
    }
}
