/*
 * Downloads the privacy policy PDF through the API service, writes it to a temp file, and exposes
 * the file path for a PDF view to bind to. Any failure shows a toast and leaves PdfSource
 * unchanged.
 */
using Acr.UserDialogs;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BralaNo.UI.ViewModels
{
    public class PrivacyPolicyViewModel : MyViewModel
    {
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;
        private string _pdfSource;

        public PrivacyPolicyViewModel(IUserDialogs dialogs, IDorraViaService api)
        {
            _dialogs = dialogs;
            _api = api;
        }

        public string PdfSource
        {
            get => _pdfSource;
            set => SetProperty(ref _pdfSource, value);
        }

        public override async Task OnLoadAsync()
        {
            try
            {
                // The file name comes from localized strings, so the document fetched can differ
                // by app language.
                var pdf = await _api.DownloadFileAsync(AppStrings.PrivacyFileName);
                // Uses a fixed path, so each load overwrites the previous download.
                var path = Path.Combine(Path.GetTempPath(), "privacy.pdf");
                File.WriteAllBytes(path, pdf);
                PdfSource = path;
            }
            catch (Exception e)
            {
                await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
            }
        }
    }
}
