/*
 * Toggles an image button's icon between two configured sources each time the trigger fires, and
 * raises PropertyChanged for HidePassword so other bindings can follow the visibility state.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace BralaNo.UI.Triggers
{
    public class ShowPasswordTriggerAction : TriggerAction<ImageButton>, INotifyPropertyChanged
    {
        private bool _hidePassword = true;

        public string ShowIcon { get; set; }
        public string HideIcon { get; set; }

        public bool HidePassword
        {
            get => _hidePassword;
            set
            {
                if(_hidePassword != value)
                {
                    _hidePassword = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HidePassword)));
                }
            }
        }

        protected override void Invoke(ImageButton sender)
        {
            // The icon is chosen from the state before it flips. While hidden (the initial true),
            // ShowIcon is set and the state becomes false; the next tap sets HideIcon and returns
            // it to true.
            sender.Source = HidePassword ? ShowIcon : HideIcon;
            HidePassword = !HidePassword;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
