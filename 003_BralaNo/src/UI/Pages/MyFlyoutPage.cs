using BralaNo.UI.ViewModels;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BralaNo.UI.Pages
{
  public class MyFlyoutPage : FlyoutPage
  {
    public MyFlyoutPage()
    {
      Appearing += OnAppearingAsync;
      Disappearing += OnDisappearingAsync;
    }

    private bool _isFirst = true;
    private MyViewModel MyViewModel => BindingContext as MyViewModel;

    private async void OnAppearingAsync(object sender, EventArgs e)
    {
      if (MyViewModel == null)
      {
        return;
      }
      // Subscribed before the awaits, so a Disappearing that comes while they run always finds
      // the handler to remove; unsubscribed on Disappearing, so each visit adds one handler.
      Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
      await MyViewModel.OnAppearingAsync();
      
      // Cleared before awaiting so a second Appearing during the load cannot start OnLoadAsync
      // again.
      if (_isFirst)
      {
        _isFirst = false;
        await MyViewModel.OnLoadAsync();
      }
      // The next line reads the current state.
      MyViewModel.IsNoInternetConnection = Connectivity.NetworkAccess != NetworkAccess.Internet;
    }

    private async void OnDisappearingAsync(object sender, EventArgs e)
    {
      if (MyViewModel == null)
      {
        return;
      }
      await MyViewModel.OnDisappearingAsync();
      Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
    }

    private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
      // Any access other than Internet, including ConstrainedInternet or Local, counts as no
      // connection.
      MyViewModel.IsNoInternetConnection = e.NetworkAccess != NetworkAccess.Internet;
    }
  }
}
