/*
 * Base for the app's view models. It adds the page's INavigation, title fields and an offline flag
 * to ViewModelBase, plus virtual lifecycle hooks whose defaults do nothing.
 */
using Libs.DI.ViewModels;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BralaNo.UI.ViewModels
{
    public class MyViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Set from outside. The navigator calls in derived view models pass it in to push and pop
        /// pages.
        /// </summary>
        public INavigation Navigation { get; set; }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private string _subtitle;
        public string Subtitle
        {
            get => _subtitle;
            set => SetProperty(ref _subtitle, value);
        }


        private bool _isNoInternetConnection;
        public bool IsNoInternetConnection
        {
            get => _isNoInternetConnection;
            set => SetProperty(ref _isNoInternetConnection, value);
        }
        

        #endregion

        #region Lifecycle

        /// <summary>
        /// Empty default, so subclasses override only the hooks they need.
        /// </summary>
        public virtual async Task OnLoadAsync()
        {
        }

        public virtual async Task OnAppearingAsync()
        {
        }
        
        public virtual async Task OnDisappearingAsync()
        {
        }


        /// <summary>
        /// The default of false lets the platform handle back; EditorViewModel overrides it to
        /// return true.
        /// </summary>
        public virtual bool OnBackButtonPressed()
        {
            return false; // true - will block back button
        }

        #endregion

        #region Methods

        public virtual void OnSizeAllocated(double width, double height)
        {

        }
        #endregion

    }
}
