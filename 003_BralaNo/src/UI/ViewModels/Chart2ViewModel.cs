/*
 * Presents the chart config's second point list as a bindable item list, with the config's title
 * and a localized dynamics subtitle.
 */
using System.Collections.Generic;
using BralaNo.Resources.Localization;
using BralaNo.UI.Controls;

namespace BralaNo.UI.ViewModels
{
    public class Chart2ViewModel : MyViewModel
    {
        private readonly ChartConfig _chartConfig;

        private List<DynamicsViewItem> _items;

        public Chart2ViewModel(ChartConfig chartConfig)
        {
            _chartConfig = chartConfig;

            Title = _chartConfig.Title;
            Subtitle = AppStrings.Dynamics;

            // Items holds the same list instance as the config's Points2, so changes made through
            // either reference show in both.
            Items = _chartConfig.Points2;
        }

        public List<DynamicsViewItem> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
    }
}
