/*
 * Builds an OxyPlot model of dated values whose line segments and flag markers are coloured green,
 * yellow or red by the config's two thresholds. The constructor loads three embedded flag images
 * once, copies the title, and builds the model from the ChartConfig, exposing it through Model.
 * CreateFlagsChart lays out a reversed date axis and a fixed value axis. It then adds a
 * ThreeColorLineSeries and one flag image per point, chosen by the same thresholds, and finally
 * zooms to the first five points. The date axis limits treat the first point as the latest and the
 * last point as the earliest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BralaNo.Domain.Models;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Legends;
using OxyPlot.Series;

namespace BralaNo.UI.ViewModels
{
    public class ChartViewModel : MyViewModel
    {
        /// <summary>
        /// Full manifest resource names of the embedded flag images; GetManifestResourceStream
        /// returns null when a name matches no embedded resource.
        /// </summary>
        private const string GreenFlagResource = "BralaNo.Resources.Images.GreenFlag.png";
        private const string YellowFlagResource = "BralaNo.Resources.Images.YellowFlag.png";
        private const string RedFlagResource = "BralaNo.Resources.Images.RedFlag.png";

        private readonly INavigator2 _navigator;
        private readonly ChartConfig _chartConfig;

        /// <summary>
        /// Each image is loaded once and shared by every flag annotation that uses that colour.
        /// </summary>
        private readonly OxyImage _greenFlagImage;
        private readonly OxyImage _yellowFlagImage;
        private readonly OxyImage _redFlagImage;

        public ChartViewModel(
            INavigator2 navigator,
            ChartConfig chartConfig)
        {
            _navigator = navigator;
            _chartConfig = chartConfig;

            // The images must be loaded before CreateFlagsChart runs below, because it reads these
            // fields for every point.
            _greenFlagImage = GetImageByResource(GreenFlagResource);
            _yellowFlagImage = GetImageByResource(YellowFlagResource);
            _redFlagImage = GetImageByResource(RedFlagResource);

            Title = _chartConfig.Title;
            Subtitle = AppStrings.Dynamics;

            // YellowStart and RedStart are ints widened to double here; they feed both the line
            // colouring and the flag choice.
            Model = CreateFlagsChart(_chartConfig.MinY, _chartConfig.MaxY, _chartConfig.YellowStart, _chartConfig.RedStart, _chartConfig.Points);
        }

        public Model Model { get; set; }

        /// <summary>
        /// Assembles axes, the coloured line and flag annotations in order, then applies the
        /// initial zoom once the date axis is already in the model.
        /// </summary>
        private PlotModel CreateFlagsChart(int minY, int maxY, double yellow, double red, List<ChartPoint> points)
        {
            var plotModel = new PlotModel()
            {
                PlotAreaBorderThickness = new OxyThickness(0)
            };

            // StartPosition 1 and EndPosition 0 reverse the axis, so later dates sit on the left.
            var dateAxis = new DateTimeAxis
            {
                Position = AxisPosition.Bottom,
                FontSize = 10,
                MajorGridlineStyle = LineStyle.Solid,
                MajorGridlineThickness = 1,
                MajorGridlineColor = OxyColor.FromRgb(220, 220, 220),
                StringFormat = "dd MMM yy",
                StartPosition = 1,
                EndPosition = 0
            };

            // First and Last throw on an empty list, so an empty point list leaves the date axis
            // without pan limits.
            if (points.Any())
            {
                // The pan limits are padded by half a day beyond the outermost points; for
                // example, a first point at noon gives a maximum of midnight the next day.
                dateAxis.AbsoluteMaximum = DateTimeAxis.ToDouble(points.First().DateTime.AddHours(12));
                dateAxis.AbsoluteMinimum = DateTimeAxis.ToDouble(points.Last().DateTime.AddHours(-12));
            }

            plotModel.Axes.Add(dateAxis);

            // The value range is fixed from MinY to MaxY with pan and zoom off, so only the date
            // axis scrolls.
            plotModel.Axes.Add(new LinearAxis
            {
                Position = AxisPosition.Left,
                FontSize = 10,
                MajorGridlineStyle = LineStyle.Solid,
                MajorGridlineColor = OxyColor.FromRgb(220, 220, 220),
                MinorGridlineColor = OxyColor.FromRgb(240, 240, 240),
                MinorGridlineStyle = LineStyle.Solid,
                IsPanEnabled = false,
                IsZoomEnabled = false,
                Minimum = minY,
                Maximum = maxY
            });

            // Yellow goes in as LimitLo and red as LimitHi, so stretches below yellow draw green
            // and stretches above red draw red.
            var threeColorLineSeries = CreateThreeColorLineSeries(points, yellow, red);

            plotModel.Series.Add(threeColorLineSeries);

            foreach (var point in points)
            {
                var image = _greenFlagImage;
                // The checks run in sequence with >=, so the later red check overrides yellow.
                // With yellow 5 and red 8, values 4, 5, 7 and 9 get green, yellow, yellow and red
                // flags.
                if (point.Value >= yellow)
                {
                    image = _yellowFlagImage;
                }

                if (point.Value >= red)
                {
                    image = _redFlagImage;
                }

                var imageAnnotation = CreateImageAnnotation(image, point);

                plotModel.Annotations.Add(imageAnnotation);
            }

            // With five or more points, the initial view spans points[0] to points[4], and the
            // user pans for the rest. With four or fewer points, no zoom is applied.
            if (points.Count > 4)
            {
                dateAxis.Zoom(points[0].CreatePoint().X, points[4].CreatePoint().X);
            }

            return plotModel;
        }

        /// <summary>
        /// Anchors a 48 by 48 screen-unit image at the point's data position. The offsets are
        /// size/4 = 12 and -(size/2) = -24, which moves the image by a quarter of its width and
        /// half its height from the default placement.
        /// </summary>
        private ImageAnnotation CreateImageAnnotation(OxyImage image, ChartPoint point)
        {
            var dataPoint = point.CreatePoint();

            var size = 48;
            var offsetX = size / 4;
            var offsetY = size / 2;

            return new ImageAnnotation()
            {
                ImageSource = image,
                // Point
                X = new PlotLength(dataPoint.X, PlotLengthUnit.Data),
                Y = new PlotLength(dataPoint.Y, PlotLengthUnit.Data),
                // Size
                Height = new PlotLength(size, PlotLengthUnit.ScreenUnits),
                Width = new PlotLength(size, PlotLengthUnit.ScreenUnits),
                // Offset
                OffsetX = new PlotLength(offsetX, PlotLengthUnit.ScreenUnits),
                OffsetY = new PlotLength(-offsetY, PlotLengthUnit.ScreenUnits),
            };
        }

        /// <summary>
        /// The stream is disposed as soon as the OxyImage is constructed, so the image must not
        /// depend on reading the stream later.
        /// </summary>
        private OxyImage GetImageByResource(string resourceName)
        {
            OxyImage image;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                image = new OxyImage(stream);
            }

            return image;
        }

        /// <summary>
        /// Creates a plain gray line with blue circle markers; CreateChart uses it for its
        /// two-point series.
        /// </summary>
        private LineSeries CreateLineSeries()
        {
            return new LineSeries()
            {
                Color = OxyColors.Gray,
                StrokeThickness = 1,
                MarkerSize = 5,
                MarkerType = MarkerType.Circle,
                MarkerFill = OxyColors.Blue
            };
        }

        /// <summary>
        /// The points are converted and materialized into a list once, so the series keeps its own
        /// fixed ItemsSource. limitLo receives the yellow threshold and limitHi the red one.
        /// </summary>
        private ThreeColorLineSeries CreateThreeColorLineSeries(IEnumerable<ChartPoint> chartPoints, double limitLo, double limitHi)
        {
            var points = chartPoints.Select(a => a.CreatePoint()).ToList();

            return new ThreeColorLineSeries()
            {
                MarkerType = MarkerType.Circle,
                ColorHi = OxyColors.Red,
                ColorLo = OxyColors.Green,
                Color = OxyColors.Yellow,
                MarkerFill = OxyColors.Blue,
                MarkerSize = 5,
                MarkerStrokeThickness = 1,
                StrokeThickness = 2,
                LimitHi = limitHi,
                LimitLo = limitLo,
                ItemsSource = points
            };
        }

        /// <summary>
        /// Builds a 0 to 100 chart placed relative to the current time. It holds a "Hello" text at
        /// now and 100, and two green-flag images at one and two days back at 70 and 78. It also
        /// holds a line running from two days ahead at 60 to two days back at 40.
        /// </summary>
        private PlotModel CreateChart()
{
    var plotModel = new PlotModel()
    {
        PlotAreaBorderThickness = new OxyThickness(0)
    };

    plotModel.Axes.Add(new DateTimeAxis
    {
        Position = AxisPosition.Bottom,
        FontSize = 10,
        StringFormat = "dd MMM yy"
    });

    plotModel.Axes.Add(new LinearAxis
    {
        Position = AxisPosition.Left,
        FontSize = 10,
        IsPanEnabled = false,
        IsZoomEnabled = false,

        Minimum = 0,
        Maximum = 100,
    });

    var textAnnotation = new TextAnnotation();

    textAnnotation.Text = "Hello";

    // Each DateTime.Now read in this method is taken separately, so the positions are computed
    // from slightly different instants.
    textAnnotation.TextPosition = new DataPoint(DateTimeAxis.ToDouble(DateTime.Now), 100);

    plotModel.Annotations.Add(textAnnotation);

    OxyImage imageSource;

    using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(GreenFlagResource))
    {
        imageSource = new OxyImage(stream);
    }

    var annotation = new ImageAnnotation()
    {
        ImageSource = imageSource,
        X = new PlotLength(DateTimeAxis.ToDouble(DateTime.Now.AddDays(-1)), PlotLengthUnit.Data),
        Y = new PlotLength(70, PlotLengthUnit.Data),
        Height = new PlotLength(48, PlotLengthUnit.ScreenUnits),
        Width = new PlotLength(48, PlotLengthUnit.ScreenUnits),
    };

    plotModel.Annotations.Add(annotation);

    var annotation1 = new ImageAnnotation()
    {
        ImageSource = imageSource,
        X = new PlotLength(DateTimeAxis.ToDouble(DateTime.Now.AddDays(-2)), PlotLengthUnit.Data),
        Y = new PlotLength(78, PlotLengthUnit.Data),
        Height = new PlotLength(48, PlotLengthUnit.ScreenUnits),
        Width = new PlotLength(48, PlotLengthUnit.ScreenUnits),
    };

    plotModel.Annotations.Add(annotation1);

    var lineSeries = CreateLineSeries();

    lineSeries.Points.Add(new DataPoint(DateTimeAxis.ToDouble(DateTime.Now.AddDays(2)), 60));
    lineSeries.Points.Add(new DataPoint(DateTimeAxis.ToDouble(DateTime.Now.AddDays(-2)), 40));

    plotModel.Series.Add(lineSeries);

    return plotModel;
}

/// <summary>
/// Builds a chart over a fixed date range with two spline ThreeColorLineSeries, each given dashed
/// threshold lines whose values match its LimitLo and LimitHi.
/// </summary>
private PlotModel RangeHiLowChart(string title)
{
    var model = new PlotModel
    {
        PlotType = PlotType.XY,
        Title = title,
    };
    model.Legends.Add(new Legend
    {
        LegendPlacement = LegendPlacement.Outside,
        LegendPosition = LegendPosition.BottomCenter,
        LegendOrientation = LegendOrientation.Horizontal,
        LegendBorderThickness = 0
    });

    // These bounds fix the visible date axis range and match the first and last dates used by
    // every series below.
    var start = new DateTime(2018, 10, 15);
    var end = new DateTime(2019, 1, 31);

    var minDay = DateTimeAxis.ToDouble(start);
    var maxDay = DateTimeAxis.ToDouble(end);

    model.Axes.Add(new DateTimeAxis
    {
        Position = AxisPosition.Bottom,
        Minimum = minDay,
        Maximum = maxDay,
        StringFormat = "yyyy/MM/dd",
        IntervalType = DateTimeIntervalType.Days,
        MinorIntervalType = DateTimeIntervalType.Days,
        IntervalLength = 20,
        FontSize = 8,
        Angle = 45,
        IsZoomEnabled = true,
    });

    model.Axes.Add(new LinearAxis
    {
        Position = AxisPosition.Left, TitleColor = OxyColors.Green, TextColor = OxyColors.Green, FontSize = 6, MajorStep = 1, MinorStep = 0.5, AxislineStyle = LineStyle.Dot, AxislineColor = OxyColors.Green,
        Minimum = 0, Maximum = 9,
        Title = "Moisture average"
    });

    var centerPoints = new List<DataPoint>
    {
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 10, 15)), 2.75),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 10, 30)), 3.75),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 11, 01)), 6.75),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 11, 15)), 5.75),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 12, 01)), 4.75),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 12, 15)), 1.75),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 01, 01)), 2.75),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 01, 15)), 1.75),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 01, 31)), 8.75)
    };

    // Values above 5.55 draw spring green, values below 2.56 draw green-yellow, and both
    // out-of-band stretches are dashed.
    var lineSeriesCenter5 = new ThreeColorLineSeries
    {
        MarkerType = MarkerType.Triangle,
        ColorHi = OxyColors.SpringGreen,
        ColorLo = OxyColors.GreenYellow,
        Color = OxyColors.Green,
        ItemsSource = centerPoints,
        MarkerSize = 3,
        MarkerStrokeThickness = 3,
        StrokeThickness = 3,
        InterpolationAlgorithm = InterpolationAlgorithms.CanonicalSpline,
        LimitHi = 5.55,
        LimitLo = 2.56,
        LineStyleHi = LineStyle.Dash,
        LineStyleLo = LineStyle.Dash
    };

    // This two-point line and the one below draw the 2.56 and 5.55 limits of the series above as
    // horizontal dashed lines across the whole range.
    var loLimitPoints = new List<DataPoint>
    {
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 10, 15)), 2.56),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 1, 31)), 2.56),
    };

    var lineSeriesLo = new LineSeries
    {
        ItemsSource = loLimitPoints,
        LineStyle = LineStyle.Dash,
        Color = OxyColors.Green
    };

    var hiLimitPoints = new List<DataPoint>
    {
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 10, 15)), 5.55),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 1, 31)), 5.55),
    };

    var lineSeriesHi = new LineSeries
    {
        ItemsSource = hiLimitPoints,
        LineStyle = LineStyle.Dash,
        Color = OxyColors.Green
    };

    // The red data series uses limits 4 and 2, which the two red dashed lines that follow draw
    // across the range.
    var hiLowLineSeries3 = new ThreeColorLineSeries
    {
        MarkerType = MarkerType.Triangle,
        ColorHi = OxyColors.OrangeRed,
        ColorLo = OxyColors.PaleVioletRed,
        Color = OxyColors.Red,
        ItemsSource = new[]
        {
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 10, 15)), 5.23),
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 10, 30)), 1.56),
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 11, 01)), 2.5),
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 11, 15)), 3.1),
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 12, 01)), 2.3),
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 12, 15)), 7),
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 01, 01)), 6),
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 01, 15)), 5),
            new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 01, 31)), 3),
        },
        MarkerSize = 3,
        MarkerStrokeThickness = 3,
        StrokeThickness = 3,
        InterpolationAlgorithm = InterpolationAlgorithms.CanonicalSpline,
        LimitHi = 4,
        LimitLo = 2,
        LineStyleHi = LineStyle.Dash,
        LineStyleLo = LineStyle.Dash
    };

    var loLimitPoints2 = new List<DataPoint>
    {
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 10, 15)), 2),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 1, 31)), 2),
    };

    var lineSeriesLo2 = new LineSeries
    {
        ItemsSource = loLimitPoints2,
        LineStyle = LineStyle.Dash,
        Color = OxyColors.Red
    };

    var hiLimitPoints2 = new List<DataPoint>
    {
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2018, 10, 15)), 4),
        new DataPoint(DateTimeAxis.ToDouble(new DateTime(2019, 1, 31)), 4),
    };

    var lineSeriesHi2 = new LineSeries
    {
        ItemsSource = hiLimitPoints2,
        LineStyle = LineStyle.Dash,
        Color = OxyColors.Red
    };

    // The limit lines are added before the data series, so they are rendered first and sit beneath
    // the coloured curves.
    model.Series.Add(lineSeriesLo);
    model.Series.Add(lineSeriesHi);
    model.Series.Add(lineSeriesLo2);
    model.Series.Add(lineSeriesHi2);
    model.Series.Add(lineSeriesCenter5);
    model.Series.Add(hiLowLineSeries3);

    // A second left axis, set 15 units further out, with a 100 to 800 range and red styling.
    model.Axes.Add(new LinearAxis
    {
        Position = AxisPosition.Left,
        AxisDistance = 15,
        TitleColor = OxyColors.Red, TextColor = OxyColors.Red, FontSize = 6, MajorStep = 50, MinorStep = 25, AxislineStyle = LineStyle.Dot, AxislineColor = OxyColors.Red,
        Minimum = 100, Maximum = 800,
        Title = "ph Measure",
        AxisTitleDistance = 1
    });

    return model;
}
    }
}
