/*
 * Backs a modal text editor. The constructor copies the title, text and button captions from an
 * EditorInput, and either command reports the current Text as an EditorResult before popping the
 * page. The result is delivered twice, once to OnResult subscribers and once through
 * MessagingCenter under MSG_EDITOR_COMPLETE, so a caller can listen either way.
 */
using BralaNo.Services.Abstract;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace BralaNo.UI.ViewModels
{
    public class EditorViewModel : MyViewModel
    {
        #region Messages

        /// <summary>
        /// MessagingCenter key. Subscribers must use EditorViewModel as the sender type and
        /// EditorResult as the argument type to receive it.
        /// </summary>
        public const string MSG_EDITOR_COMPLETE = "msg-EditorComplete";

        #endregion

        #region Services

        private readonly INavigator2 _navigator;

        #endregion

        #region ctor

        public EditorViewModel(INavigator2 navigator, EditorInput editorInput)
        {
            _navigator = navigator;

            Title = editorInput.Title;
            Text = editorInput.Text;
            Apply = editorInput.Apply;
            Cancel = editorInput.Cancel;
        }

        #endregion

        #region Events

        public event EventHandler<EditorResult> OnResult;

        #endregion

        #region Properties

        private string _text;
        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        private string _apply;
        public string Apply
        {
            get => _apply;
            set => SetProperty(ref _apply, value);
        }
        

        private string _cancel;
        public string Cancel
        {
            get => _cancel;
            set => SetProperty(ref _cancel, value);
        }
        
        #endregion

        #region Commands

        public ICommand CancelCommand => new Command(async a =>
        {
            // Cancel still passes the edited Text, with IsAccept false, so callers must check
            // IsAccept before using it.
            OnResult?.Invoke(this, new EditorResult(false, Text));
            MessagingCenter.Send(this, MSG_EDITOR_COMPLETE, new EditorResult(false, Text));
            await _navigator.PopAsync(Navigation);
        });

        public ICommand ApplyCommand => new Command(async a =>
        {
            OnResult?.Invoke(this, new EditorResult(true, Text));
            MessagingCenter.Send(this, MSG_EDITOR_COMPLETE, new EditorResult(true, Text));
            await _navigator.PopAsync(Navigation);
        });

        #endregion

        #region Methods

        /// <summary>
        /// Blocking the hardware back button means a back press cannot close the page without
        /// reporting a result.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            return true; // true - will block back button
        }

        #endregion
    }

    public class EditorInput
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Apply { get; set; }
        public string Cancel { get; set; }
    }

    public class EditorResult
    {
        public EditorResult(bool isAccept, string text)
        {
            IsAccept = isAccept;
            Text = text;
        }
        
        public bool IsAccept { get; }
        public string Text { get; }
    }
}
