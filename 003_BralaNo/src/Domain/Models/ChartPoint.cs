using OxyPlot;
using OxyPlot.Axes;
using System;

namespace BralaNo.Domain.Models
{
    public class ChartPoint
    {
        public ChartPoint(DateTime dateTime, double value)
        {
            DateTime = dateTime;
            Value = value;
        }
        public DateTime DateTime { get; set; }

        public double Value { get; set; }

        /// <summary>
        /// Each call builds a new DataPoint from the current property values.
        /// </summary>
        public DataPoint CreatePoint()
        {
            return new DataPoint(DateTimeAxis.ToDouble(DateTime), Value);
        }
    }
}
