using Acr.UserDialogs;
using Android.App;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace BralaNo.Droid
{
    /// <summary>
    /// The activity the system starts: it sets up Forms and the dialogs, then loads the app.
    /// </summary>
    [Activity(Label = "BralaNo", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Forms.Init(this, bundle);
            // Before the app's container is built, which registers UserDialogs.Instance.
            UserDialogs.Init(this);

            LoadApplication(new App());
        }
    }
}
