using BralaNo.DI;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using BralaNo.UI.ViewModels;
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BralaNo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public static Injector Injector { get; private set; }

        public App()
        {
            InitializeComponent();
            Sharpnado.Tabs.Initializer.Initialize(false, false);

            Injector = new Injector(this);
            Injector.Build();

            // The splash page signs in with the saved login, or leads to the login page.
            MainPage = Injector.Container.Resolve<IViewFactory2>().Resolve<SplashPage, SplashViewModel>();
        }
    }
}
