/*
 * Body for the settings init call: the user, and whether the account starts as demo.
 */
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.Favorite.SDK.Models.Requests.Customer
{
    public class SettingsInitRequest
    {
        [Required]
        public int UserId { get; set; }

        [Required]
        public bool IsDemo { get; set; }
    }
}
