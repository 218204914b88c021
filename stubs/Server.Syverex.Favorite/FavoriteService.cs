// Stands in for the Favorite service, which can't be had here: it answers the SDK's calls from memory and from the JSON files beside it.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Server.Syverex.Favorite.SDK.Enums;
using Server.Syverex.Favorite.SDK.Models;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using Server.Syverex.Favorite.SDK.Models.Responses;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;

namespace Server.Syverex.Favorite
{
    public record Score(int PairId, DateTimeOffset Time, decimal CurPrice, decimal PrevPrice, decimal CurVolume, decimal PrevVolume, decimal CurUsdtVolume, decimal DeltaP, decimal DeltaV, decimal DeltaVs);

    public record StatusChange(StatusEnum Status, DateTimeOffset Time);

    public class User
    {
        public UserSettingsResponse Settings { get; set; }
        public List<StatusChange> Statuses { get; } = new List<StatusChange>();
    }

    public static class FavoriteService
    {
        private const int MaxTimeframe = 60;
        private const int CandidateTimeout = 300;
        private static long _lastSettingId;

        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var started = DateTimeOffset.UtcNow;
            var pairs = Read<List<Pair>>("pairs.json").ToDictionary(pair => pair.Id);
            var scores = Read<List<Score>>("scores.json");
            var changelog = Read<ChangelogResponse>("changelog.json");
            var users = new ConcurrentDictionary<long, User>();

            IEnumerable<Score> Candidates(UserSettingsResponse settings) => scores.Where(score =>
                (settings.Pairs.Count == 0 || settings.Pairs.Contains(score.PairId)) && score.DeltaP >= settings.PercentPrice
                && score.DeltaV >= settings.PercentVolume && score.CurUsdtVolume >= settings.MinUsdtVolume);

            app.MapGet("customer/changelog", () => changelog);

            app.MapPost("customer/usersettings/init", (SettingsInitRequest request) => Check(request, () =>
            {
                if (users.ContainsKey(request.UserId))
                    return Results.Conflict(CreateFail.Exists);
                var user = users[request.UserId] = new User
                {
                    Settings = new UserSettingsResponse
                    {
                        SettingId = Interlocked.Increment(ref _lastSettingId),
                        IsDemo = request.IsDemo,
                        PercentPrice = 1,
                        PercentVolume = 5,
                        TimeFramePrice = 5,
                        TimeFrameVolume = 5,
                        DeltaVolumeSpeed = 1,
                        FavoriteLevel = 3,
                        CandidateTimeOut = CandidateTimeout,
                        FavoriteTimeOut = 600,
                        MinUsdtVolume = 100000
                    }
                };
                SetStatus(user, StatusEnum.Stopped);
                return Results.Ok(user.Settings);
            }));

            app.MapPost("customer/usersettings/switch", (DataByUserRequest request) => Check(request, () =>
            {
                if (!users.TryGetValue(request.UserId, out var user))
                    return Results.NotFound();
                user.Settings.IsDemo = false;
                return Results.Ok(user.Settings);
            }));

            app.MapGet("customer/usersettings/get", ([AsParameters] DataByUserRequest request) => Check(request, () => Results.Ok(new SettingsResponse
            {
                ServicesSettings = new ServicesSettings
                {
                    UserSettingsSetings = new UserSettingsSetings { MaxTimeframe = MaxTimeframe },
                    CandidatesFilteringSettings = new CandidatesFilteringSettings { CandidateTimeout = CandidateTimeout }
                },
                PairsDicts = new PairsDicts
                {
                    PairMarketCategories = pairs.Values.GroupBy(pair => pair.MarketName).Select(group => new PairMarketCategory { Name = group.Key, Pairs = group.ToList() }).ToList(),
                    LastPairsSync = started
                },
                UserSettings = users.TryGetValue(request.UserId, out var user) ? user.Settings : null
            })));

            app.MapPatch("customer/usersettings/patch", (SettingsPatchRequest request) => Check(request, () =>
            {
                if (!users.TryGetValue(request.UserId, out var user))
                    return Results.NotFound(PatchFail.NotFound);
                if (request.TimeframePrice > MaxTimeframe || request.TimeframeVolume > MaxTimeframe)
                    return Results.BadRequest(PatchFail.TimeframeLimitExceeded);
                var settings = user.Settings;
                settings.PercentPrice = request.PercentPrice ?? settings.PercentPrice;
                settings.PercentVolume = request.PercentVolume ?? settings.PercentVolume;
                settings.TimeFramePrice = request.TimeframePrice ?? settings.TimeFramePrice;
                settings.TimeFrameVolume = request.TimeframeVolume ?? settings.TimeFrameVolume;
                settings.DeltaVolumeSpeed = request.DeltaVolumeSpeed ?? settings.DeltaVolumeSpeed;
                settings.FavoriteLevel = request.FavoriteLevel ?? settings.FavoriteLevel;
                settings.CandidateTimeOut = request.CandidateTimeOut ?? settings.CandidateTimeOut;
                settings.FavoriteTimeOut = request.FavoriteTimeOut ?? settings.FavoriteTimeOut;
                settings.Pairs = request.PairSet ?? settings.Pairs;
                settings.MinUsdtVolume = request.MinUsdtVolume ?? settings.MinUsdtVolume;
                return Results.Ok(settings);
            }));

            foreach (var (path, status) in new[] { ("start", StatusEnum.Started), ("stop", StatusEnum.Stopped) })
                app.MapPost("customer/usersettings/" + path, (DataByUserRequest request) => Check(request, () =>
                    users.TryGetValue(request.UserId, out var user) ? Results.Ok(SetStatus(user, status)) : Results.NotFound()));

            app.MapGet("customer/usersettings/statuses", ([AsParameters] StatusRangeRequest request) => Check(request, () =>
            {
                var now = DateTimeOffset.UtcNow;
                var to = request.To ?? now;
                var changes = users.TryGetValue(request.UserId, out var user) ? user.Statuses.ToList() : new List<StatusChange>();
                var periods = changes
                    .Select((change, i) => new StatusPeriodResponse { Status = change.Status, From = change.Time, To = i + 1 < changes.Count ? changes[i + 1].Time : now })
                    .Where(period => period.From < to && period.To > request.From)
                    .Select(period =>
                    {
                        period.From = period.From > request.From ? period.From : request.From;
                        period.To = period.To < to ? period.To : to;
                        period.Duration = (int)(period.To - period.From).TotalSeconds;
                        period.Percent = (period.To - period.From) / (to - request.From) * 100;
                        return period;
                    }).ToList();
                return Results.Ok(new StatusRangeResponse
                {
                    Skip = request.Skip,
                    Take = request.Take,
                    Total = periods.Count,
                    ServerTime = now,
                    Data = periods.Skip(request.Skip).Take(request.Take).ToList()
                });
            }));

            app.MapGet("customer/CandidatesMemSnapshot", ([AsParameters] DataByUserRequest request) => Check(request, () =>
                !users.TryGetValue(request.UserId, out var user) ? Results.NotFound() : Results.Ok(new CandidatesMemSnapshotResponse
                {
                    ServerTime = DateTime.UtcNow,
                    Candidates = Candidates(user.Settings).Select(score => new CandidateMemResponse
                    {
                        CandidateTime = score.Time.UtcDateTime,
                        IsFavorite = score.DeltaP >= user.Settings.FavoriteLevel,
                        FavoriteTime = score.DeltaP >= user.Settings.FavoriteLevel ? score.Time.UtcDateTime : null,
                        PairScore = Copy(score, new ScoreByTimeFrameMemResponse { LastCheckTime = score.Time.ToUnixTimeMilliseconds() })
                    }).ToList()
                })));

            app.MapGet("score/candidates", ([AsParameters] CandidateHistoryRequest request) => Check(request, () =>
            {
                if (!users.TryGetValue(request.UserId, out var user))
                    return Results.NotFound();
                var settings = user.Settings;
                var found = Candidates(settings)
                    .Where(score => (request.PairId == null || score.PairId == request.PairId) && !(score.Time < request.From) && !(score.Time > request.To))
                    .ToList();
                var (skip, take) = (request.Skip ?? 0, request.Take ?? found.Count);
                return Results.Ok(new CandidateHistoryResponse
                {
                    Skip = skip,
                    Take = take,
                    Total = found.Count,
                    Settings = Copy(settings, new Settings()),
                    ServerTime = DateTime.UtcNow,
                    Data = found.Skip(skip).Take(take).Select(score => new CandidateResponse
                    {
                        SettingId = settings.SettingId,
                        CandidateTime = score.Time,
                        ScoreByTimeFrameSetup = Copy(score, new ScoreByTimeFrame { BaseAsset = pairs[score.PairId].BaseName, QuoteAsset = pairs[score.PairId].MarketName })
                    }).ToList()
                });
            }));

            app.MapGet("Inner/ScoreMemSnapshot", ([AsParameters] TradingSignalRequest request) => Check(request, () =>
            {
                var pair = pairs.Values.FirstOrDefault(pair => pair.BaseName + pair.MarketName == request.PairSymbol);
                var score = scores.Where(score => score.PairId == pair?.Id).MaxBy(score => score.Time);
                return score == null ? Results.NotFound() : Results.Ok(Copy(score, new TradingSignal
                {
                    BaseAsset = pair.BaseName,
                    QuoteAsset = pair.MarketName,
                    ServerTime = DateTime.UtcNow,
                    FavoriteTime = score.Time.UtcDateTime
                }));
            }));

            return app;
        }

        private static T Read<T>(string file) => JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file)), JsonSerializerOptions.Web);

        // Copies the source's properties into the target's of the same name.
        private static T Copy<T>(object source, T target)
        {
            foreach (var property in source.GetType().GetProperties())
                typeof(T).GetProperty(property.Name)?.SetValue(target, property.GetValue(source));
            return target;
        }

        private static IResult Check(object request, Func<IResult> handle)
        {
            var results = new List<ValidationResult>();
            return Validator.TryValidateObject(request, new ValidationContext(request), results, validateAllProperties: true)
                ? handle()
                : Results.Text(string.Join(" ", results.Select(result => result.ErrorMessage)), statusCode: StatusCodes.Status400BadRequest);
        }

        private static StatusData SetStatus(User user, StatusEnum status)
        {
            var now = DateTimeOffset.UtcNow;
            user.Statuses.Add(new StatusChange(status, now));
            return user.Settings.Status = new StatusData { Status = status, ServerTime = now, StatusTime = now };
        }
    }
}
