/*
 * Request that carries only a user ID; several settings and snapshot calls share it.
 */
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.Favorite.SDK.Models.Requests.Customer
{
    public class DataByUserRequest
    {
        [Required]
        public int UserId { get; set; }
    }
}
