/*
 * Maps a gender string to Gender. Null or empty gives None, the exact Russian or English word for
 * male gives Male, and any other text gives Female.
 */
using DorraVia.Api.Client.Models;

namespace BralaNo.Mappers.Converters
{
    public static class GenderConverter
    {
        public static Gender StringToGender(this string genderString)
        {
            if (string.IsNullOrEmpty(genderString))
                return Gender.None;

            // Equals here is ordinal and case-sensitive, so "Male" falls through to Female.
            if (genderString.Equals("мужской") || genderString.Equals("male"))
                return Gender.Male;

            return Gender.Female;
        }
    }
}
