// A caller of the SDK: goes once through its calls against the Favorite service at the host given (the stand-in in stubs/ here).
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.Favorite.SDK.Concrete.Customer;
using Server.Syverex.Favorite.SDK.Concrete.Inner;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using System;
using System.Collections.Generic;
using System.Linq;

// The first argument is the service's base address; without one, a local address on port 5000 is
// used.
var host = args.Length > 0 ? args[0] : "http://127.0.0.1:5000";
// If given, the second argument must be an integer, or int.Parse throws FormatException before any
// call is made; without it, user 1 is used.
var userId = args.Length > 1 ? int.Parse(args[1]) : 1;
// One container is handed to every client below, so they all work from the same container and
// whatever headers it holds.
var requestContainer = new RequestContainer();
// Reused by each call that needs nothing but the user id.
var user = new DataByUserRequest { UserId = userId };

var changelog = await new ChangelogClient(host, requestContainer).GetChangelog();
Console.WriteLine($"changelog: versions {string.Join(", ", changelog.Items.Select(item => item.V))}");

var userSettings = new UserSettingsClient(host, requestContainer);
// Init has to come first, because the calls after it read or change the settings it creates for
// this user id. If the program runs twice against the same running service with the same id, the
// second init fails with CreateFail.Exists and the program ends with that exception here.
var settings = await userSettings.InitAsync(new SettingsInitRequest { UserId = userId, IsDemo = true });
Console.WriteLine($"init: setting {settings.SettingId}, demo {settings.IsDemo}, {settings.Status.Status}");

var all = await userSettings.GetAsync(user);
Console.WriteLine($"get: max timeframe {all.ServicesSettings.UserSettingsSetings.MaxTimeframe}, markets {string.Join(", ", all.PairsDicts.PairMarketCategories.Select(category => $"{category.Name} ({category.Pairs.Count} pairs)"))}");

// Only the fields set here change and the rest keep their init values, so Pairs reads back as 1, 4
// and the other thresholds stay as init left them.
settings = await userSettings.PatchAsync(new SettingsPatchRequest { UserId = userId, PercentPrice = 3, PairSet = new List<int> { 1, 4 } });
Console.WriteLine($"patch: percent price {settings.PercentPrice}, pairs {string.Join(", ", settings.Pairs)}");

// Start and stop each record a status change, so the range queried below holds the stopped period
// from init, then the started one, then the stopped one.
var status = await userSettings.StartAsync(user);
Console.WriteLine($"start: {status.Status} at {status.StatusTime:O}");
status = await userSettings.StopAsync(user);
Console.WriteLine($"stop: {status.Status} at {status.StatusTime:O}");

var statuses = await userSettings.GetStatuesesAsync(new StatusRangeRequest { UserId = userId, From = DateTimeOffset.UtcNow.AddHours(-1) });
Console.WriteLine($"statuses of the last hour: {statuses.Total}");
foreach (var period in statuses.Data)
    Console.WriteLine($"  {period.Status} from {period.From:O} for {period.Duration} s ({period.Percent:0.####}%)");

// The switch comes after the demo calls; it only sets IsDemo to false and keeps the same setting
// id.
settings = await userSettings.SwitchFromDemoToRealAsync(user);
Console.WriteLine($"switch: demo {settings.IsDemo}");

var snapshot = await new CandidatesMemSnapshotClient(host, requestContainer).GetAsync(user);
Console.WriteLine($"candidates: {snapshot.Candidates.Count}");
foreach (var candidate in snapshot.Candidates)
    Console.WriteLine($"  pair {candidate.PairScore.PairId}, price {candidate.PairScore.DeltaP:+0.##}%, favorite {candidate.IsFavorite}");

// Take 2 caps the rows in Data, while Total counts every matching candidate, so the line can read,
// for example, 2 of 3.
var history = await new CandidateHistoryClient(host, requestContainer).GetHistory(new CandidateHistoryRequest { UserId = userId, Take = 2 });
Console.WriteLine($"history: {history.Data.Count} of {history.Total}");
foreach (var candidate in history.Data)
    Console.WriteLine($"  {candidate.ScoreByTimeFrameSetup.BaseAsset}/{candidate.ScoreByTimeFrameSetup.QuoteAsset} at {candidate.CandidateTime:O}");

// The pair is named by its base and quote assets run together, as the next line prints them back.
var signal = await new ScoreMemSnapshotClient(host, requestContainer).GetAsync(new TradingSignalRequest { UserId = userId, PairSymbol = "BTCUSDT" });
Console.WriteLine($"signal: {signal.BaseAsset}{signal.QuoteAsset} price {signal.PrevPrice} -> {signal.CurPrice}, volume {signal.PrevVolume} -> {signal.CurVolume}");

try
{
    // To lies an hour before From, which the request's validation rejects, so this call throws
    // ApiException<string> instead of returning statuses, and Fail carries the validation messages
    // as plain text.
    await userSettings.GetStatuesesAsync(new StatusRangeRequest { UserId = userId, From = DateTimeOffset.UtcNow, To = DateTimeOffset.UtcNow.AddHours(-1) });
}
catch (ApiException<string> exception)
{
    // StatusCode is the HTTP status of the rejected request.
    Console.WriteLine($"statuses from now to an hour ago: {exception.StatusCode}: {exception.Fail}");
}
