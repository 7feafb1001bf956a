/*
 * Android renderer that links the Forms DynamicsView to the native chart. On each element change
 * it moves its ItemsChanged subscription from the old element to the new one, creates the native
 * view on first use, and pushes the current items. Each item becomes a DynamicsItem carrying the
 * value, its text, a java.util.Date of the same instant and a flag bitmap chosen by its ValueType.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using BralaNo.Droid.UI.Controls.Dynamics;
using BralaNo.Droid.UI.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FormsDynamicsView = BralaNo.UI.Controls.DynamicsView;
using ValueType = BralaNo.UI.Controls.ValueType;

[assembly: ExportRenderer(typeof(FormsDynamicsView), typeof(DynamicsViewRenderer))]

namespace BralaNo.Droid.UI.Renderers
{
    /// <summary>
    /// Shows the Forms DynamicsView's items in the Android DynamicsView, all of them visible when the
    /// chart opens, each with the flag of its value type.
    /// </summary>
    public class DynamicsViewRenderer : ViewRenderer<FormsDynamicsView, DynamicsView>
    {
        public DynamicsViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<FormsDynamicsView> e)
        {
            base.OnElementChanged(e);

            // Unsubscribing stops a replaced element from updating this control.
            if (e.OldElement != null)
            {
                e.OldElement.ItemsChanged -= OnItemsChanged;
            }

            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(new DynamicsView(Context));
                }
                e.NewElement.ItemsChanged += OnItemsChanged;
                // Fills the chart at once, since the event only reports later changes.
                OnItemsChanged(this, EventArgs.Empty);
            }
        }

        private void OnItemsChanged(object sender, EventArgs e)
        {
            // A null ItemsSource gives null here, so the check below skips it. DateTimeOffset
            // reads a Local or Unspecified DateTime as local time and a Utc one as UTC before
            // taking epoch milliseconds.
            var items = Element.ItemsSource?.Select(item => new DynamicsItem(item.Value, item.TextValue,
                new Java.Util.Date(new DateTimeOffset(item.DateTime).ToUnixTimeMilliseconds()), GetFlag(item.ValueType))).ToArray();

            // An empty chart has no width to open on, so it keeps what it shows.
            if (items?.Length > 0)
            {
                Control.SetItems(items, items.Length);
            }
        }

        private Bitmap GetFlag(ValueType valueType)
        {
            // Any value other than Green, Yellow or Pink, including values not listed, gets the
            // red flag.
            var id = valueType switch
            {
                ValueType.Green => Resource.Drawable.ic_flag_green,
                ValueType.Yellow => Resource.Drawable.ic_flag_yellow,
                ValueType.Pink => Resource.Drawable.ic_flag_pink,
                _ => Resource.Drawable.ic_flag_red
            };
            // A new bitmap is decoded for every item on every update.
            return BitmapFactory.DecodeResource(Resources, id);
        }
    }
}
