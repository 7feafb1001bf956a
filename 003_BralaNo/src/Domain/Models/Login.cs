/*
 * Holds an email and password pair as plain strings.
 */
namespace BralaNo.Domain.Models
{
    public class Login
    {
        public string Email { get; set; }

        public string Password { get; set; }
    }
}
