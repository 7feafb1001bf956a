using System;

namespace DorraVia.Api.Helpers
{
    /// <summary>
    /// Turns the server address a user types (host, host:port, with or without a scheme) into the
    /// absolute base URL of the service.
    /// </summary>
    public static class UrlHelper
    {
        public static string GetUrl(string ip)
        {
            var address = ip.Trim().TrimEnd('/');
            if (!address.Contains("://"))
            {
                address = $"http://{address}";
            }

            return new Uri(address, UriKind.Absolute).GetLeftPart(UriPartial.Authority);
        }
    }
}
