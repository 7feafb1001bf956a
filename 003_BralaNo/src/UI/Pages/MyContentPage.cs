/*
 * Base page that forwards lifecycle, back-button and size events to a MyViewModel set as
 * BindingContext. While the page is shown, it also keeps the view model's IsNoInternetConnection
 * flag in step with Connectivity. Most handlers return early when no view model is bound.
 */
using System;
using BralaNo.UI.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BralaNo.UI.Pages
{
	public class MyContentPage : ContentPage
	{
		/// <summary>
		/// Cleared on the first Appearing that has a view model, so OnLoadAsync runs once per page
		/// instance.
		/// </summary>
		bool _isFirst = true;

		public MyContentPage()
		{
			Appearing += OnAppearingAsync;
			Disappearing += OnDisappearingAsync;
		}

		/// <summary>
		/// Null when BindingContext is unset or of another type.
		/// </summary>
		private MyViewModel MyViewModel => BindingContext as MyViewModel;

		private async void OnAppearingAsync( object sender, EventArgs e )
		{
			if( MyViewModel is null )
				return;

			// Subscribed before the awaits, so a Disappearing that comes while they run always
			// finds the handler to remove.
			Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
			await MyViewModel.OnAppearingAsync();

			if( _isFirst )
			{
				// Cleared before the await, so an Appearing raised during OnLoadAsync does not
				// start a second load.
				_isFirst = false;
				await MyViewModel.OnLoadAsync();
			}
			// The read sets the flag from the current state.
			MyViewModel.IsNoInternetConnection = Connectivity.NetworkAccess != NetworkAccess.Internet;
		}

		private async void OnDisappearingAsync( object sender, EventArgs e )
		{
			if( MyViewModel is null )
				return;

			await MyViewModel.OnDisappearingAsync();

			// Removed only after the view model's disappearing work finishes, so connectivity
			// changes during it still update the flag.
			Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
		}

		private void Connectivity_ConnectivityChanged( object sender, ConnectivityChangedEventArgs e )
		{
			MyViewModel.IsNoInternetConnection = e.NetworkAccess != NetworkAccess.Internet;
		}

		protected override bool OnBackButtonPressed()
		{
			if( MyViewModel is null )
				return base.OnBackButtonPressed();

			// The view model's result decides whether the press counts as handled.
			return MyViewModel.OnBackButtonPressed();
		}

		protected override void OnSizeAllocated( double width, double height )
		{
			base.OnSizeAllocated( width, height );

			if( MyViewModel is null )
				return;
			 
			MyViewModel.OnSizeAllocated( width, height );
		}
	}
}
