/*
 * Stores the outcome of the last successful login. The flag and the email live in the "auth"
 * preferences group, while the password goes to SecureStorage. Save writes all three values; Clear
 * resets the flag and the password but keeps the email.
 */
using BralaNo.Domain.Models;
using BralaNo.Services.Abstract;
using Xamarin.Essentials;

namespace BralaNo.Services
{
    // Сервис хранит информацию о последнем успешном входе, данные для входа добавляются только при успешном входе
    public class AuthPreferenceService : IAuthPreferenceService
    {
        private const string NAME = "auth";
        private const string FIELD_IS_AUTH = "isAuth";
        private const string FIELD_EMAIL = "email";
        private const string FIELD_PASS = "pass";

        public bool IsAuth
        {
            get => Preferences.Get(FIELD_IS_AUTH, false, NAME);
            private set => Preferences.Set(FIELD_IS_AUTH, value, NAME);
        }

        public string Email
        {
            get => Preferences.Get(FIELD_EMAIL, "", NAME);
            private set => Preferences.Set(FIELD_EMAIL, value, NAME);
        }

        public string Password
        {
            get => ReadPassword();
            private set => WritePassword(value);
        }

        /// <summary>
        /// Waits synchronously on SecureStorage. When it holds no password but the preferences
        /// group still has the "pass" key, that plain value is read and handed to WritePassword,
        /// which moves it into SecureStorage and deletes the preferences copy.
        /// </summary>
        private static string ReadPassword()
        {
            var password = SecureStorage.GetAsync(FIELD_PASS).GetAwaiter().GetResult();
            if (password == null && Preferences.ContainsKey(FIELD_PASS, NAME))
            {
                password = Preferences.Get(FIELD_PASS, "", NAME);
                WritePassword(password);
            }
            return password ?? "";
        }

        private static void WritePassword(string value)
        {
            // Removing the preferences key keeps ReadPassword from falling back to an old copy
            // later; a null value is stored as an empty string.
            Preferences.Remove(FIELD_PASS, NAME);
            SecureStorage.SetAsync(FIELD_PASS, value ?? "").GetAwaiter().GetResult();
        }

        public void Clear()
        {
            IsAuth = false;
            Password = string.Empty;
        }

        public void Save(Login login)
        {
            IsAuth = true;
            Email = login.Email;
            Password = login.Password;
        }
    }
}
