/*
 * Exposes server address settings for editing, reading and writing straight through to the shared
 * IApiSettings object. It re-applies those settings to the service when the page disappears.
 */
using System.Threading.Tasks;
using DorraVia.Api.Abstract;
using BralaNo.Services.Abstract;

namespace BralaNo.UI.ViewModels
{
    public class ServerSettingsViewModel : MyViewModel
    {
        private readonly IApiSettings _apiSettings;
        private readonly IDorraViaService _api;

        public ServerSettingsViewModel(IApiSettings apiSettings, IDorraViaService api)
        {
            _apiSettings = apiSettings;
            _api = api;
        }

        public bool IsCustomIp
        {
            get => _apiSettings.IsCustomIp;
            set
            {
                // Only IsCustomIp raises a change notification; Ip writes through without one.
                _apiSettings.IsCustomIp = value;
                OnPropertyChanged();
            }
        }

        public string Ip
        {
            get => _apiSettings.Ip;
            set => _apiSettings.Ip = value;
        }

        public override async Task OnDisappearingAsync()
        {
            // This is the only place the service receives the settings, so edits take effect after
            // leaving the page.
            _api.ResetServerIp(_apiSettings);
        }
    }
}
