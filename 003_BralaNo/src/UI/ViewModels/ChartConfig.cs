/*
 * Carries what the chart view models read: a title, two point lists, the vertical axis range, and
 * the values at which points turn yellow and red.
 */
using System.Collections.Generic;
using BralaNo.Domain.Models;
using BralaNo.UI.Controls;

namespace BralaNo.UI.ViewModels
{
    public class ChartConfig
    {
        public string Title { get; set; }

        public List<ChartPoint> Points { get; set; }

        public List<DynamicsViewItem> Points2 { get; set; }

        public int MinY { get; set; }

        public int MaxY { get; set; }

        public int YellowStart { get; set; }

        public int RedStart { get; set; }
    }
}
