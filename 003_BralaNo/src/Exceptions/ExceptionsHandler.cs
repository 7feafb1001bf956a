/*
 * Shows any exception as a red toast with white text at the bottom of the screen. For a Refit
 * error with status 500, it tries to read a ResultRaw body and show its message, or a code-based
 * text when that message is null. If reading the body fails, the exception's own message is used
 * instead. Cancellations show the localized timeout text, and every other exception shows its own
 * message.
 */
using Acr.UserDialogs;
using DorraVia.Api.Client.Models;
using BralaNo.Resources.Localization;
using Refit;
using System;
using System.Threading.Tasks;

namespace BralaNo.Exceptions
{
    public class ExceptionsHandler
    {
        public static async Task ShowToastWithExceptionAsync(Exception e, IUserDialogs dialogs)
        {
            // One config serves every branch; each branch sets only Message before showing it.
            ToastConfig toast = new ToastConfig("");
            toast.Position = ToastPosition.Bottom;
            toast.BackgroundColor = System.Drawing.Color.Red;
            toast.MessageTextColor = System.Drawing.Color.White;

            if (e is ApiException apiException)
            {
                if (apiException.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    try
                    {
                        ResultRaw result = await apiException.GetContentAsAsync<ResultRaw>();

                        toast.Message = result.Message ?? $"Api error: {result.Code}";
                        dialogs.Toast(toast);
                    }
                    catch ( Exception )
                    {
                        // Also reached if the deserialized result is null, since reading its
                        // Message then throws inside the try.
                        toast.Message = apiException.Message;
                        dialogs.Toast(toast);
                    }
                }
                else
                {
                    toast.Message = e.Message;
                    dialogs.Toast(toast);
                }
            }
            else
            {
                // TaskCanceledException derives from OperationCanceledException, so an HttpClient
                // timeout lands here too.
                if ( e is OperationCanceledException)
                {
                    toast.Message = AppStrings.Timeout;
                    dialogs.Toast(toast);
                }
                else
                {
                    toast.Message = e.Message;
                    dialogs.Toast(toast);
                }
            }
        }
    }
}
