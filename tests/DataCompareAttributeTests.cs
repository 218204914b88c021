/*
 * Checks the validation attributes of StatusRangeRequest directly through Validator, with no
 * service or HTTP call involved. A To after From passes and a missing To is not compared. A To
 * before From gives one message for each of the two properties.
 */
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xunit;

namespace Server.Syverex.Favorite.SDK.Tests
{
    public class DataCompareAttributeTests
    {
        private static IEnumerable<string> Validate(StatusRangeRequest request)
        {
            var results = new List<ValidationResult>();
            // validateAllProperties true makes property attributes beyond Required run. The bool
            // result is ignored, since the messages alone are asserted.
            Validator.TryValidateObject(request, new ValidationContext(request), results, validateAllProperties: true);
            return results.Select(result => result.ErrorMessage);
        }

        [Fact]
        public void StatusRangeFromMustBeBeforeTo()
        {
            var from = DateTimeOffset.UtcNow;

            Assert.Empty(Validate(new StatusRangeRequest { UserId = 1, From = from, To = from.AddHours(1) }));
            // Assert.Equal checks the order as well, so From's message must come before To's.
            Assert.Equal(new[] { "From date must be earlier than end date.", "To date must be later than start date." }, Validate(new StatusRangeRequest { UserId = 1, From = from, To = from.AddHours(-1) }));
            Assert.Empty(Validate(new StatusRangeRequest { UserId = 1, From = from }));
        }
    }
}
