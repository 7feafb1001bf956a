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
            if (!new Handler(_looper).Post(() =>
            {
                try { result.SetResult(work()); }
                catch (Exception e) { result.SetException(e); }
            }))
            {
                result.SetException(new InvalidOperationException("The app has stopped"));
            }
            // Work queued as the app stopped never runs.
            return result.Task.WaitAsync(Patience);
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

        /// <summary>A tap on the tappable element that holds the given text or image.</summary>
        public static void TapOn(Element root, string textOrImage) => Tap(Descendants(root).OfType<View>().First(v =>
            v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() && Descendants(v).Any(d =>
                d is Label label && label.Text == textOrImage || d is Image image && image.Source is FileImageSource file && file.File == textOrImage)));

        /// <summary>A tap on a toolbar item, by its icon or text.</summary>
        public static void Toolbar(Page page, string iconOrText) => ((IMenuItemController)page.ToolbarItems.Single(t =>
            t.Text == iconOrText || t.IconImageSource is FileImageSource file && file.File == iconOrText)).Activate();

        /// <summary>A list row or header as the platform makes it: its template's view for the item.</summary>
        public static View Realize(ItemsView list, DataTemplate template, object item)
        {
            var view = (View)(template is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : template).CreateContent();
            view.Parent = list;
            view.BindingContext = item;
            return view;
        }

        /// <summary>Chooses an entry of the flyout menu.</summary>
        public async Task<T> MenuAsync<T>(string title) where T : Page
        {
            await OnUi(() =>
            {
                var menu = Descendants(((FlyoutPage)Application.Current.MainPage).Flyout).OfType<CollectionView>().Single();
                menu.SelectedItem = ((IEnumerable<object>)menu.ItemsSource).Single(i => ((BralaNo.UI.Models.FlyoutPageItem)i).Title == title);
            });
            return await Shows<T>();
        }

        /// <summary>The page images that a PdfView's renderer shows, once it shows them.</summary>
        public Task<List<Android.Graphics.Bitmap>> PdfPagesAsync(BralaNo.UI.Controls.PdfView view) => Until(() =>
        {
            var renderer = Xamarin.Forms.Platform.Android.Platform.GetRenderer(view) as BralaNo.Droid.UI.Renderers.PdfViewBitmapRenderer;
            var pages = ((Android.Views.ViewGroup)((Android.Views.ViewGroup)(renderer?.Control?.GetChildAt(0) as Android.Views.ViewGroup)?.GetChildAt(0))?.GetChildAt(0));
            return pages == null ? null : Enumerable.Range(0, pages.ChildCount)
                .Select(i => ((Android.Graphics.Drawables.BitmapDrawable)((Android.Widget.ImageView)pages.GetChildAt(i)).Drawable).Bitmap).ToList();
        }, "the PDF's pages");

        public async ValueTask DisposeAsync()
        {
            _looper.Quit();
            _thread.Join();
            await Task.CompletedTask;
        }
    }
}
