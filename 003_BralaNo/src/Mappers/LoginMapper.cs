/*
 * Builds the API login request from the domain Login, sending the email address as UserLogin and
 * the password unchanged.
 */
using DorraVia.Api.Client.Models.Common;
using BralaNo.Domain.Models;

namespace BralaNo.Mappers
{
    public static class LoginMapper
    {
        public static LoginRequest ToLoginEntity(this Login login)
        {
            return new LoginRequest
            {
                UserLogin = login.Email,
                Password = login.Password
            };
        }
    }
}
