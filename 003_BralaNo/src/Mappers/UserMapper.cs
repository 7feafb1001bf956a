/*
 * Maps the raw user account to the domain User.
 */
using DorraVia.Api.Client.Models.Common;
using BralaNo.Domain.Models;

namespace BralaNo.Mappers
{
    public static class UserMapper
    {
        /// <summary>
        /// Name properties change casing on the way, for example FirstName to Firstname. Gender and
        /// Lang are copied unchanged, whereas PatientMapper converts its gender string.
        /// </summary>
        public static User ToUser(this UserRaw raw)
        {
            return new User
            {
                AccountId = raw.AccountId,
                Email = raw.Email,
                Firstname = raw.FirstName,
                Middlename = raw.MiddleName,
                Lastname = raw.LastName,
                Birthday = raw.Birthday,
                Gender = raw.Gender,
                PhoneNumber = raw.PhoneNumber,
                Lang = raw.Lang
            };
        }
    }
}
