// Stand-in for Xamarin.Essentials, whose build for this target throws off-device. Only the members
// the app uses. Preferences and SecureStorage live in one JSON file (ESSENTIALS_PREFERENCES sets its
// path), so the app's settings survive a restart as on a phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        internal const string DefaultName = "preferences";
        static readonly object Sync = new object();

        public static string FilePath => Environment.GetEnvironmentVariable("ESSENTIALS_PREFERENCES")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Xamarin.Essentials", "preferences.json");

        public static bool ContainsKey(string key, string sharedName) => Read(sharedName, key) != null;

        public static void Remove(string key, string sharedName) => Write(sharedName, key, null);

        public static string Get(string key, string defaultValue, string sharedName) => Read(sharedName, key)?.GetValue<string>() ?? defaultValue;

        public static bool Get(string key, bool defaultValue, string sharedName) => Read(sharedName, key)?.GetValue<bool>() ?? defaultValue;

        public static void Set(string key, string value, string sharedName) => Write(sharedName, key, value);

        public static void Set(string key, bool value, string sharedName) => Write(sharedName, key, JsonValue.Create(value));

        internal static JsonNode Read(string sharedName, string key)
        {
            lock (Sync)
            {
                return Load()[sharedName ?? DefaultName]?[key]?.DeepClone();
            }
        }

        internal static void Write(string sharedName, string key, JsonNode value)
        {
            lock (Sync)
            {
                var root = Load();
                var shared = root[sharedName ?? DefaultName] as JsonObject ?? new JsonObject();
                shared.Remove(key);
                if (value != null)
                {
                    shared[key] = value;
                }
                root[sharedName ?? DefaultName] = shared;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
                File.WriteAllText(FilePath, root.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
            }
        }

        static JsonObject Load() =>
            File.Exists(FilePath) ? JsonNode.Parse(File.ReadAllText(FilePath)) as JsonObject ?? new JsonObject() : new JsonObject();
    }

    /// <summary>Kept in the preferences file under the name "SecureStorage".</summary>
    public static class SecureStorage
    {
        const string Name = "SecureStorage";

        /// <summary>
        /// Values lie as plain text in the JSON preferences file, whereas Xamarin.Essentials keeps
        /// them in the platform's Keychain or KeyStore.
        /// </summary>
        public static Task<string> GetAsync(string key) => Task.FromResult(Preferences.Read(Name, key)?.GetValue<string>());

        public static Task SetAsync(string key, string value)
        {
            Preferences.Write(Name, key, value);
            return Task.CompletedTask;
        }
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access) => NetworkAccess = access;

        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        /// <summary>
        /// Stays Internet until OnConnectivityChanged is called, whereas Xamarin.Essentials reads
        /// the device's real network state.
        /// </summary>
        public static NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Internet;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>The device's part: the network changed.</summary>
        public static void OnConnectivityChanged(NetworkAccess access)
        {
            NetworkAccess = access;
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access));
        }
    }

    public enum DisplayOrientation
    {
        Unknown,
        Portrait,
        Landscape
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(DisplayOrientation orientation) => Orientation = orientation;

        public DisplayOrientation Orientation { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>A phone held upright; the device's part may turn it.</summary>
        public static DisplayInfo MainDisplayInfo { get; set; } = new DisplayInfo(DisplayOrientation.Portrait);
    }

    public class ShareFile
    {
        public ShareFile(string fullPath) => FullPath = fullPath;

        public string FullPath { get; }
    }

    public class ShareMultipleFilesRequest
    {
        public string Title { get; set; }
        public List<ShareFile> Files { get; set; } = new List<ShareFile>();
    }

    public static class Share
    {
        /// <summary>Every request made, in order: what the share sheet was handed.</summary>
        public static List<ShareMultipleFilesRequest> Requests { get; } = new List<ShareMultipleFilesRequest>();

        /// <summary>
        /// No share sheet opens: the request is only recorded and written to the console, whereas
        /// Xamarin.Essentials shows the platform's share screen.
        /// </summary>
        public static Task RequestAsync(ShareMultipleFilesRequest request)
        {
            Requests.Add(request);
            Console.WriteLine($"Share: {request.Title}: {string.Join(", ", request.Files.ConvertAll(f => f.FullPath))}");
            return Task.CompletedTask;
        }
    }
}
