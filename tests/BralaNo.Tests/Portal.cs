using DorraVia.Api.Abstract;
using DorraVia.Api.Client;
using DorraVia.Api.Client.Models.Common;
using Microsoft.AspNetCore.Builder;

namespace BralaNo.Tests
{
    /// <summary>stubs/Server started in-process on a free loopback port, with a fresh store.</summary>
    public sealed class Portal : IAsyncDisposable
    {
        public const string DoctorLogin = "doctor@cardio.org";
        public const string DoctorPassword = "doctor123";

        readonly WebApplication _app;

        public string Address { get; }

        /// <summary>The server's data, to change it behind the app's back.</summary>
        public PortalServer.Store Store => (PortalServer.Store)_app.Services.GetService(typeof(PortalServer.Store));

        Portal(WebApplication app, string address)
        {
            _app = app;
            Address = address;
        }

        public static async Task<Portal> StartAsync()
        {
            var app = PortalServer.PortalApp.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            await app.StartAsync();
            // The address as a user types it in the server setting: host and port, no scheme.
            return new Portal(app, new Uri(app.Urls.First()).Authority);
        }

        /// <summary>An ApiClient pointed at this server through its settings, logged in when a login is given.</summary>
        public async Task<ApiClient> ClientAsync(string login = DoctorLogin, string password = DoctorPassword)
        {
            var client = new ApiClient(new Settings { IsCustomIp = true, Ip = Address });
            if (login != null)
            {
                await client.OpenSessionAsync(new LoginRequest { UserLogin = login, Password = password });
            }
            return client;
        }

        /// <summary>A copy of a server record, changed.</summary>
        public static T Copy<T>(T record, Action<T> change)
        {
            var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(record));
            change(copy);
            return copy;
        }

        /// <summary>The server goes down: the app's requests fail.</summary>
        public Task StopAsync() => _app.StopAsync();

        public async ValueTask DisposeAsync() => await _app.DisposeAsync();

        class Settings : IApiSettings
        {
            public bool IsCustomIp { get; set; }
            public string Ip { get; set; }
        }
    }
}
