// Stand-in for Sharpnado.Tabs (not served): a row of tabs whose SelectedIndex follows a tap on a tab;
// the underline and colours are kept, not drawn.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://sharpnado.com", "Sharpnado.Tabs")]

namespace Sharpnado.Tabs
{
    /// <summary>The app's call to it is its only code reference to this assembly, which XamlC needs to find http://sharpnado.com.</summary>
    public static class Initializer
    {
        /// <summary>
        /// Both arguments are ignored and nothing is set up, whereas Sharpnado.Tabs uses them to
        /// turn its own logging on.
        /// </summary>
        public static void Initialize(bool loggerEnable, bool debugLogEnable)
        {
        }
    }

    public class TabItem : ContentView
    {
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TabItem), false);

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }
    }

    public class UnderlinedTabItem : TabItem
    {
        /// <summary>
        /// The content is a plain Label with the text alone: LabelSize and both colours are stored
        /// but never applied, and no underline is drawn, whereas Sharpnado.Tabs colours and
        /// underlines the selected tab.
        /// </summary>
        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(nameof(Label), typeof(string), typeof(UnderlinedTabItem), null,
                propertyChanged: (b, o, n) => ((UnderlinedTabItem)b).Content = new Label { Text = (string)n });
        public static readonly BindableProperty SelectedTabColorProperty =
            BindableProperty.Create(nameof(SelectedTabColor), typeof(Color), typeof(UnderlinedTabItem), Color.Default);
        public static readonly BindableProperty UnselectedLabelColorProperty =
            BindableProperty.Create(nameof(UnselectedLabelColor), typeof(Color), typeof(UnderlinedTabItem), Color.Default);
        public static readonly BindableProperty LabelSizeProperty =
            BindableProperty.Create(nameof(LabelSize), typeof(double), typeof(UnderlinedTabItem), 14d);

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public Color SelectedTabColor
        {
            get => (Color)GetValue(SelectedTabColorProperty);
            set => SetValue(SelectedTabColorProperty, value);
        }

        public Color UnselectedLabelColor
        {
            get => (Color)GetValue(UnselectedLabelColorProperty);
            set => SetValue(UnselectedLabelColorProperty, value);
        }

        public double LabelSize
        {
            get => (double)GetValue(LabelSizeProperty);
            set => SetValue(LabelSizeProperty, value);
        }
    }

    public class TabHostView : ContentView
    {
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(TabHostView), -1, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((TabHostView)b).UpdateSelection());

        readonly StackLayout _row = new StackLayout { Orientation = StackOrientation.Horizontal };

        public TabHostView()
        {
            Content = _row;
            Tabs.CollectionChanged += OnTabsChanged;
        }

        public ObservableCollection<TabItem> Tabs { get; } = new ObservableCollection<TabItem>();

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _row.Children.Clear();
            foreach (var tab in Tabs)
            {
                var selected = tab;
                tab.GestureRecognizers.Clear();
                tab.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectedIndex = Tabs.IndexOf(selected)) });
                _row.Children.Add(tab);
            }
            UpdateSelection();
        }

        void UpdateSelection()
        {
            for (var i = 0; i < Tabs.Count; i++)
            {
                Tabs[i].IsSelected = i == SelectedIndex;
            }
        }
    }
}
