using Acr.UserDialogs;
using Android.App;
using Android.OS;
using BralaNo.Droid;
using Xamarin.Forms;

namespace BralaNo.Tests
{
    /// <summary>
    /// The app on the Android stand-in, started as the launcher starts it: MainActivity's OnCreate on
    /// a UI thread that runs its loop. The server setting points at a portal, through the
    /// preferences file the app keeps.
    /// </summary>
    public sealed class Phone : IAsyncDisposable
    {
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);
        readonly Thread _thread;
        Looper _looper;

        Phone(string preferences)
        {
            Preferences = preferences;
            var ready = new ManualResetEventSlim();
            _thread = new Thread(() =>
            {
                Looper.PrepareMainLooper();
                _looper = Looper.MainLooper;
                ready.Set();
                Looper.Loop();
            }) { IsBackground = true };
            _thread.Start();
            ready.Wait();
        }

        public string Preferences { get; }

        public static ConsoleDialogs Dialogs => (ConsoleDialogs)UserDialogs.Instance;

        /// <summary>Starts the app with the server setting at the portal and, if given, a saved login.</summary>
        public static async Task<Phone> StartAsync(Portal portal, string savedPassword = null)
        {
            var preferences = Path.Combine(Path.GetTempPath(), $"bralano-{Guid.NewGuid():N}.json");
            var auth = savedPassword == null ? "" :
                $@", ""auth"": {{ ""isAuth"": true, ""email"": ""{Portal.DoctorLogin}"" }}, ""SecureStorage"": {{ ""pass"": ""{savedPassword}"" }}";
            File.WriteAllText(preferences, $@"{{ ""apiSettings"": {{ ""isCustomIP"": true, ""ip"": ""{portal.Address}"" }}{auth} }}");
            return await RestartAsync(preferences);
        }

        /// <summary>Starts the app again on the preferences a former start left.</summary>
        public static async Task<Phone> RestartAsync(string preferences)
        {
            Environment.SetEnvironmentVariable("ESSENTIALS_PREFERENCES", preferences);
            var phone = new Phone(preferences);
            await phone.OnUi(() => new Instrumentation().CallActivityOnCreate(new MainActivity(), null));
            return phone;
        }

        public Task<T> OnUi<T>(Func<T> work)
        {
            var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            new Handler(_looper).Post(() =>
            {
                try { result.SetResult(work()); }
                catch (Exception e) { result.SetException(e); }
            });
            return result.Task;
        }

        public Task OnUi(Action work) => OnUi(() => { work(); return true; });

        /// <summary>Waits until the probe, run on the UI thread, gives a value.</summary>
        public async Task<T> Until<T>(Func<T> probe, string what) where T : class
        {
            var end = DateTime.UtcNow + Patience;
            while (DateTime.UtcNow < end)
            {
                var value = await OnUi(probe);
                if (value != null) return value;
                await Task.Delay(50);
            }
            throw new TimeoutException($"Waited in vain for {what}; on screen: {await OnUi(() => Top?.GetType().Name)}");
        }

        public Task Until(Func<bool> probe, string what) => Until(() => probe() ? "" : null, what);

        /// <summary>The innermost page on screen.</summary>
        public static Page Top
        {
            get
            {
                var page = Application.Current?.MainPage;
                while (true)
                {
                    var inner = page switch
                    {
                        FlyoutPage flyout => flyout.Detail,
                        NavigationPage navigation => navigation.CurrentPage,
                        _ => null
                    };
                    if (inner == null) return page;
                    page = inner;
                }
            }
        }

        public Task<T> Shows<T>() where T : Page => Until(() => Top as T, typeof(T).Name);

        public static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => Descendants(child).Prepend(child));

        /// <summary>A tap on the element, as the tap effect gets it.</summary>
        public static void Tap(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);

        public async ValueTask DisposeAsync()
        {
            _looper.Quit();
            _thread.Join();
            await Task.CompletedTask;
        }
    }
}
