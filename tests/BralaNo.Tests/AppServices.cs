/*
 * Builds the app's dependency container for a test run, pointing the server setting at the given
 * Portal's address. Each call gets its own preferences file.
 */
using Acr.UserDialogs;
using Autofac;
using BralaNo.DI;
using BralaNo.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BralaNo.Tests
{
    /// <summary>The app's container, as its Injector builds it, with the server setting pointed at a portal.</summary>
    public static class AppServices
    {
        public static IContainer Build(Portal portal)
        {
            // A new GUID makes the preferences file name unique for each call.
            Environment.SetEnvironmentVariable("ESSENTIALS_PREFERENCES", Path.Combine(Path.GetTempPath(), $"bralano-{Guid.NewGuid():N}.json"));
            var settings = new ApiPreferenceService { IsCustomIp = true, Ip = portal.Address };
            UserDialogs.Init(null);
            var injector = new Injector(null);
            return injector.Build();
        }

        /// <summary>
        /// Fails if UserDialogs.Instance is not a ConsoleDialogs, or if no dialog has been shown
        /// yet.
        /// </summary>
        public static ShownDialog LastDialog => ((ConsoleDialogs)UserDialogs.Instance).Shown.Last();
    }
}
