// Part of stubs/Android: Xamarin.Forms.Platform.Android. Forms.Init gives Forms its platform
// services on the launcher's UI thread and registers the [assembly: ExportRenderer] handlers;
// LoadApplication shows the app's pages: whenever a page comes on screen it sends Disappearing and
// Appearing, creates the registered renderers of the page's elements and writes the page to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AndroidContext = global::Android.Content.Context;
using Bundle = global::Android.OS.Bundle;
using Handler = global::Android.OS.Handler;
using Looper = global::Android.OS.Looper;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static void Init(AndroidContext activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices(new Handler(Looper.MainLooper));
            Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
            // Fixed to Phone in this stub. Xamarin.Forms picks Tablet when the screen's smallest
            // width is 600 dp or more.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            // Only renderers are registered here. Xamarin.Forms also registers its cell,
            // image-source and font export attributes.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// Empty in this stub, whereas Xamarin.Forms fills the system resources with its device
            /// styles.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        sealed class AndroidDeviceInfo : DeviceInfo
        {
            readonly global::Android.Util.DisplayMetrics _metrics;

            public AndroidDeviceInfo(global::Android.Util.DisplayMetrics metrics) => _metrics = metrics;

            public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);
            public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);
            public override double ScalingFactor => _metrics.Density;
        }

        sealed class AndroidPlatformServices : IPlatformServices
        {
            readonly Handler _handler;

            public AndroidPlatformServices(Handler handler) => _handler = handler;

            public bool IsInvokeRequired => Thread.CurrentThread != Looper.MainLooper.Thread;
            /// <summary>
            /// Always Light here. Xamarin.Forms follows the system's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => _handler.Post(action);

            public Ticker CreateTicker() => new LooperTicker(_handler);

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

            public string GetMD5Hash(string input) => GetHash(input);

            /// <summary>
            /// This stub ignores targetElementType and useOldSizes, which Xamarin.Forms uses to
            /// choose the size.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
            {
                NamedSize.Micro => 10,
                NamedSize.Small => 14,
                NamedSize.Medium => 18,
                NamedSize.Large => 22,
                NamedSize.Body => 16,
                NamedSize.Caption => 12,
                NamedSize.Header => 14,
                NamedSize.Subtitle => 16,
                NamedSize.Title => 24,
                _ => 14
            };

            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
                await new HttpClient().GetStreamAsync(uri, cancellationToken);

            /// <summary>
            /// Throws in this stub, where Xamarin.Forms returns the app's isolated storage.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            /// <summary>
            /// Only prints the URI. Xamarin.Forms opens it with a view intent.
            /// </summary>
            public void OpenUriAction(Uri uri) => Console.WriteLine($"Open {uri}");

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => _handler.Post(() =>
                {
                    if (!callback()) timer.Dispose();
                }), null, interval, interval);
            }

            public void QuitApplication() => Looper.MainLooper.Quit();

            /// <summary>
            /// Always zero here. Xamarin.Forms measures the element's native view.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
        }

        sealed class LooperTicker : Ticker
        {
            readonly Handler _handler;
            Timer _timer;

            public LooperTicker(Handler handler) => _handler = handler;

            /// <summary>
            /// In this stub a 16 ms thread timer posted to the main looper drives animations,
            /// instead of the display's frame timing that Xamarin.Forms on Android follows.
            /// </summary>
            protected override void EnableTimer() =>
                _timer = new Timer(_ => _handler.Post(() => SendSignals()), null, 16, 16);

            protected override void DisableTimer() => _timer?.Dispose();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer
    {
        void SetElement(VisualElement element);
    }

    public class FormsViewGroup : global::Android.Views.ViewGroup
    {
        public FormsViewGroup(AndroidContext context) : base(context)
        {
        }
    }

    public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(AndroidContext context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (TElement)element;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(AndroidContext context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }
    }

    public static class Platform
    {
        static readonly BindableProperty RendererProperty =
            BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        public static IVisualElementRenderer GetRenderer(VisualElement bindable) => (IVisualElementRenderer)bindable.GetValue(RendererProperty);

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue(RendererProperty, value);
    }

    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        readonly HashSet<Page> _watched = new HashSet<Page>();
        List<Page> _shown = new List<Page>();
        Application _application;
        bool _showing, _changed;

        protected void LoadApplication(Application application)
        {
            _application = application;
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage)) ShowPages();
            };
            ShowPages();
        }

        /// <summary>The pages on screen now, outermost first.</summary>
        static IEnumerable<Page> OnScreen(Page page)
        {
            if (page == null) yield break;
            yield return page;
            var inner = page switch
            {
                NavigationPage navigation => new[] { navigation.CurrentPage },
                FlyoutPage flyout => new[] { flyout.Flyout, flyout.Detail },
                _ => Array.Empty<Page>()
            };
            foreach (var child in inner.SelectMany(OnScreen))
            {
                yield return child;
            }
        }

        /// <summary>
        /// A page's Appearing may change what is on screen (a new Detail, a new MainPage): then the
        /// pages after it are not shown, and the screen is worked out again.
        /// </summary>
        void ShowPages()
        {
            _changed = true;
            if (_showing) return;
            _showing = true;
            try
            {
                while (_changed)
                {
                    _changed = false;
                    var shown = OnScreen(_application.MainPage).ToList();
                    foreach (var page in _shown.Except(shown).Reverse())
                    {
                        page.SendDisappearing();
                    }
                    _shown = _shown.Intersect(shown).ToList();
                    foreach (var page in shown.Except(_shown).TakeWhile(page => !_changed))
                    {
                        Watch(page);
                        CreateRenderers(page);
                        if (page is not NavigationPage) Console.WriteLine($"{page.GetType().Name}: {page.Title}");
                        _shown.Add(page);
                        page.SendAppearing();
                    }
                }
            }
            finally
            {
                _showing = false;
            }
        }

        void Watch(Page page)
        {
            if (!_watched.Add(page)) return;
            switch (page)
            {
                case NavigationPage navigation:
                    navigation.Pushed += (sender, e) => ShowPages();
                    navigation.Popped += (sender, e) => ShowPages();
                    navigation.PoppedToRoot += (sender, e) => ShowPages();
                    break;
                case FlyoutPage flyout:
                    flyout.PropertyChanged += (sender, e) =>
                    {
                        if (e.PropertyName == nameof(FlyoutPage.Detail)) ShowPages();
                    };
                    break;
            }
        }

        void CreateRenderers(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren.Where(c => c is not Page))
            {
                var handler = Registrar.Registered.GetHandlerType(child.GetType());
                // This stub creates a renderer only for elements whose type has one registered.
                // Xamarin.Forms gives every other visual element a default renderer.
                if (handler != null && child is VisualElement visual && Platform.GetRenderer(visual) == null)
                {
                    var renderer = (IVisualElementRenderer)Activator.CreateInstance(handler, this);
                    Platform.SetRenderer(visual, renderer);
                    renderer.SetElement(visual);
                }
                CreateRenderers(child);
            }
        }
    }
}
