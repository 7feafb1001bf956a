// Stand-in for OxyPlot.Xamarin.Forms (not served): a view that holds the plot model it shows; the
// model is computed by OxyPlot.Core, nothing is drawn here.
using Xamarin.Forms;

namespace OxyPlot.Xamarin.Forms
{
    public class PlotView : View
    {
        public static readonly BindableProperty ModelProperty =
            BindableProperty.Create(nameof(Model), typeof(PlotModel), typeof(PlotView));

        public PlotModel Model
        {
            get => (PlotModel)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }
    }
}
