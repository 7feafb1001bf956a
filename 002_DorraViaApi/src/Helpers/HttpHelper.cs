/*
 * Builds a Refit client for interface T by hand. It creates an HttpClient with its own cookie jar
 * at the given base URL and a request builder that uses Newtonsoft JSON. It then finds the
 * generated Refit class that implements T and constructs it with those two.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using Refit;

namespace DorraVia.Api.Helpers
{
    /// <summary>
    /// Builds the checked-in Refit implementation of an API interface over an HttpClient that keeps
    /// the session cookie.
    /// </summary>
    public static class HttpHelper
    {
        public static T ConfigureClient<T>(string url)
        {
            // Each call gets a new CookieContainer, so clients made by separate calls share no
            // session cookie.
            var handler = new HttpClientHandler { CookieContainer = new CookieContainer(), UseCookies = true };
            var client = new HttpClient(handler) { BaseAddress = new Uri(url) };
            var settings = new RefitSettings(new NewtonsoftJsonContentSerializer());
            var requestBuilder = RequestBuilder.ForType<T>(settings);
            // Searches the nested types of Refit's Generated class. First throws
            // InvalidOperationException when none of them implements T.
            var implementation = typeof(Refit.Implementation.Generated)
                .GetNestedTypes(BindingFlags.NonPublic | BindingFlags.Public)
                .First(type => typeof(T).IsAssignableFrom(type));

            return (T)Activator.CreateInstance(implementation, client, requestBuilder);
        }
    }
}
