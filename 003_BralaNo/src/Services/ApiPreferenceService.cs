/*
 * Persists the API server choice in the "apiSettings" preferences group through
 * Xamarin.Essentials. Every read and write goes straight to device storage, with no copy kept in
 * memory.
 */
using DorraVia.Api.Abstract;
using Xamarin.Essentials;

namespace BralaNo.Services
{
    public class ApiPreferenceService : IApiSettings
    {
        private const string NAME = "apiSettings";
        private const string FIELD_IS_CUSTOM_IP = "isCustomIP";
        private const string FIELD_IP = "ip";

        public bool IsCustomIp
        {
            get => Preferences.Get(FIELD_IS_CUSTOM_IP, false, NAME);
            set => Preferences.Set(FIELD_IS_CUSTOM_IP, value, NAME);
        }

        public string Ip
        {
            get => Preferences.Get(FIELD_IP, "", NAME);
            set => Preferences.Set(FIELD_IP, value, NAME);
        }
    }
}
