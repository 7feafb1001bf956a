/*
 * Holds a user's profile data, including language, and joins the three name parts into FullName.
 */
using DorraVia.Api.Client.Models;
using System;

namespace BralaNo.Domain.Models
{
    public class User
    {
        public string Lastname { get; set; }

        public string Firstname { get; set; }

        public string Middlename { get; set; }

        public string Email { get; set; }

        public DateTime Birthday { get; set; }

        public Gender Gender { get; set; }

        public int AccountId { get; set; }

        public string PhoneNumber { get; set; }

        public string Lang { get; set; }

        /// <summary>
        /// Collapses one double space left by a missing part and trims, so "Smith", null and "Lee"
        /// give "Smith Lee".
        /// </summary>
        public string FullName
        {
            get
            {
                return $"{Lastname} {Firstname} {Middlename}".Replace("  ", " ").Trim();
            }
        }
    }
}
